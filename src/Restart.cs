/*
 * Hooks the assigned button in Start so each click reloads whichever scene is active, looking up
 * its build index at click time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// restart button for the game
public class Restart : MonoBehaviour
{

    public Button yourButton;

    void Start()
    {
        yourButton.GetComponent<Button>().onClick.AddListener(RestartOnClick);
    }
    void RestartOnClick()
    {
        var scene = SceneManager.GetActiveScene();
        SceneManager.LoadScene(scene.buildIndex);
    }
}
