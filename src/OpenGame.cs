/*
 * Loads the scene named "Space Scene" whenever its public NewGame method is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OpenGame : MonoBehaviour
{
    public void NewGame()
    {
        SceneManager.LoadScene("Space Scene");
    }
    
}
