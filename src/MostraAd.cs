using UnityEngine;
using UnityEngine.UI;

public class MostraAd : MonoBehaviour {

    // Start is called before the first frame update
    void Start() {

        Ads.instance.mostraAds();

    }

}
