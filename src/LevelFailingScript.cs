using UnityEngine;

public class LevelFailingScript : MonoBehaviour {

    public GameObject levelFailPanel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Touching anything tagged fail freezes time and shows the panel. Only a panel button restores
    /// timeScale.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.CompareTag("fail"))
        {
            print("HAHAHAHAHAHAHAHAHA.............");
            Time.timeScale = 0;
            levelFailPanel.SetActive(true);

           

        }
    }
}
