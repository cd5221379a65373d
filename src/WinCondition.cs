using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The level counts as won only when both graves sit on the two plates, in either pairing.
/// </summary>
public class WinCondition : MonoBehaviour
{
    public GameObject grave1;
    public GameObject grave2;
    public GameObject plate1;
    public GameObject plate2;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // checks if player won the game
        if (grave2.transform.position == plate1.transform.position
               && grave1.transform.position == plate2.transform.position
               || grave1.transform.position == plate1.transform.position
               && grave2.transform.position == plate2.transform.position)
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }
    }
}
