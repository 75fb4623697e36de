using UnityEngine;

/// <summary>
/// Has no behaviour, so attaching it changes nothing.
/// </summary>
public class Results : MonoBehaviour {
    


	// Use this for initialization
	void Start () {
	
	}

    // Update is called once per frame
    void Update()
    {

    }
}
