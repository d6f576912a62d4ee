using UnityEngine;

public class LevelFailingScript2 : MonoBehaviour {

    public GameObject levelFailPanel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionEnter(Collision col)
    {
        // Same as LevelFailingScript, but triggered by contact with water.
        if (col.gameObject.CompareTag("water"))
        {
            Time.timeScale = 0;
            levelFailPanel.SetActive(true);

           

        }
    }
}
