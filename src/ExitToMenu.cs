/*
 * Escape toggles a pause: the Text object is shown and Time.timeScale set to 0, then hidden again
 * and timeScale restored to 1. Clicking this object's collider while paused loads the scene one
 * build index before the active one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ExitToMenu : MonoBehaviour
{ 
private bool IsPressed;
    public GameObject Text;

    private void ChangeExitButtonVisibility()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (IsPressed)
            {
                Text.SetActive(false);
                IsPressed = false;
                Time.timeScale = 1;
            }
            else
            {
                Text.SetActive(true);
                IsPressed = true;
                Time.timeScale = 0;
            }
        }
    }

    private void ToMainMenu()
    {
        if (IsPressed)
        {
            // timeScale is global and outlives the scene load, so it is reset to 1 before leaving.
            Time.timeScale = 1;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
        }
    }

    private void Start()
    {
        Text.SetActive(false);
        IsPressed = false;
    }

    private void Update()
    {
        ChangeExitButtonVisibility();
    }

    public void OnMouseDown()
    {
        ToMainMenu();
    }


}
