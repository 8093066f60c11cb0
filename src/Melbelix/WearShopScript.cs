/*
 * Drives a shop screen that switches between bagpackPanel and maskPanel. The plus and minus
 * methods cycle wearPanel between 1 and 2, wrapping at both ends, and play a click sound. Update
 * redraws the active panel, its title and the caps total every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class WearShopScript : MonoBehaviour {
    public AudioClip sound1;
    public AudioClip sound2;

    public Text kakayaPanel;
    public Text cupsT;
    public GameObject bagpackPanel;
    public GameObject maskPanel;

    int wearPanel = 1;

    void Update() {
        reload();
    }
    void reload() {
        if (wearPanel == 1) {
            bagpackPanel.SetActive(true);
            maskPanel.SetActive(false);
            kakayaPanel.text = "Рюкзаки";
        }
        if (wearPanel == 2) {
            bagpackPanel.SetActive(false);
            maskPanel.SetActive(true);
            kakayaPanel.text = "Броня";
        }

        cupsT.text = AllArg.cups + "";
    }
    /// <summary>
    /// With only two panels, wrapping from 2 back to 1 means plus and minus always land on the same
    /// panel.
    /// </summary>
    public void plus() {
        wearPanel += 1;
        if (wearPanel > 2) {
            wearPanel = 1;
        }
        gameObject.GetComponent<AudioSource>().clip = sound1;
        gameObject.GetComponent<AudioSource>().Play();
    }
    public void minus() {
        wearPanel -= 1;
        if (wearPanel < 1) {
            wearPanel = 2;
        }
        gameObject.GetComponent<AudioSource>().clip = sound1;
        gameObject.GetComponent<AudioSource>().Play();
    }
}
