/*
 * Plays named clips on the Animation component of the object tagged Player. It plays a sitting
 * clip at start, turn and back clips from the public handlers, and an idle clip on pointer
 * release. Each call looks the tagged object up again, so that object has to exist whenever a
 * handler runs.
 */
using UnityEngine;

public class AnimControler : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        GameObject.FindGameObjectWithTag("Player").GetComponent<Animation>().Play("Sitting");
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void leftTurn()
    {
        GameObject.FindGameObjectWithTag("Player").GetComponent<Animation>().Play("LeftTurn");
    }

    public void rightTurn()
    {
        GameObject.FindGameObjectWithTag("Player").GetComponent<Animation>().Play("RightTurn");
    }

    public void leftBack()
    {
        GameObject.FindGameObjectWithTag("Player").GetComponent<Animation>().Play("LeftBack");
    }

    public void rightBack()
    {
        GameObject.FindGameObjectWithTag("Player").GetComponent<Animation>().Play("RightBack");
    }

    public void pointerUpMetod()
    {
        GameObject.FindGameObjectWithTag("Player").GetComponent<Animation>().Play("Idle");
    }

    /// <summary>
    /// The input is trimmed and lower-cased first, so a button passing " LeftTurn " still reaches
    /// leftTurn. Any other string, including the back moves, matches no case and plays nothing.
    /// </summary>
    public void pointerDownMethod(string str)
    {
        str = str.Trim();
        str = str.ToLower();

        switch (str)
        {
            case "leftturn":
                leftTurn();
                break;
            case "rightturn":
                rightTurn();
                break;
        }
    }
}
