/*
 * Shows or hides the Meme object; ButtonClicked flips it depending on whether it is currently
 * active in the hierarchy.
 */
using UnityEngine;

public class ShowMemeOnClick : MonoBehaviour
{
    public GameObject Meme;

    public void Show()
    {
        Meme.SetActive(true);
    }

    public void Hide()
    {
        Meme.SetActive(false);
    }

    public void ButtonClicked()
    {
        if (Meme.activeInHierarchy)
        {
            Hide(); 
        }
        else
        {
            Show();
        }
    }
}
