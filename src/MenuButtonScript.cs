/*
 * Lets the player click this object to start the game: the main camera slides left for one second,
 * the loading animation appears, and the MainStage scene then loads asynchronously. Each frame,
 * Update turns the load progress into a percentage and shows it as text and as a bar width.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuButtonScript : MonoBehaviour
{
    public GameObject AnimacionLoading;
    public RectTransform progressBar;

    public Text textComponent;
    public bool immediateActivateScene = false;
    protected AsyncOperation async;
    protected float progressPercent = 0;
    private MenuScript theMenu;


    void Start()
    {
        AnimacionLoading.SetActive(false);
        theMenu = FindObjectOfType<MenuScript>();
        // OnMouseUp only fires on an object with a collider, so one is added here.
        gameObject.AddComponent<BoxCollider2D>();
    }

    void OnMouseDown()
    {

    }
    void OnMouseUp()

    {
        LeanTween.move(Camera.main.gameObject, new Vector2(-6.000f, 0.00f), 1.00f).setEase(LeanTweenType.easeInSine)
            .setOnComplete(() => playGame());
        AnimacionLoading.SetActive(true);

    }
    void playGame()
    {
        async = SceneManager.LoadSceneAsync("MainStage");
    }

    public virtual void Update()
    {
        // async stays null until the camera tween finishes, so the percentage stays at 0 until
        // then.
        if (async != null)
        {
            progressPercent = async.progress * 100;
        }
        if (textComponent)
        {
            // The cast truncates, so 42.7 is shown as "42 %".
            textComponent.text = ((int)progressPercent).ToString() + " %";
        }

        if (progressBar)
        {
            float width = (progressBar.parent as RectTransform).rect.width;
            Vector2 newSize = progressBar.sizeDelta;
            // A negative sizeDelta shrinks the bar by the unfilled part. For example, a parent
            // width of 200 at 40% gives -(200 - 80) = -120.
            newSize.x = -(width - width * progressPercent / 100);
            progressBar.sizeDelta = newSize;
        }
    }

}
