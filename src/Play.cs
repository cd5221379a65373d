/*
 * Hooks the assigned button in Start so each click loads the scene at build index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Play : MonoBehaviour
{
    public Button yourButton;

    void Start()
    {
        yourButton.GetComponent<Button>().onClick.AddListener(PlayOnClick);
    }
    void PlayOnClick()
    {
        SceneManager.LoadScene(1);
    }

}
