using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// exits the game (stops play mode in the editor)
public class Quit : MonoBehaviour
{

    public Button yourButton;

    void Start()
    {
        yourButton.GetComponent<Button>().onClick.AddListener(QuitOnClick);
    }
    void QuitOnClick()
    {
        #if UNITY_EDITOR
         UnityEditor.EditorApplication.isPlaying = false;
        #else
             Application.Quit();        
        #endif 
    }
}
