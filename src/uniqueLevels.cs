using UnityEngine;

public class uniqueLevels : MonoBehaviour
{
    public GameObject Checkpoint;
    public GameObject lvfailed;

    // Start is called before the first frame update
    void Start()
    {
        // Both screens start hidden every time this level starts, whatever their scene state.
        Checkpoint.SetActive(false);
        lvfailed.SetActive(false);
    }
}
