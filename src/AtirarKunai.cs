/*
 * Timing minigame in which a slider needle sweeps from 0 to 100 and back, and a throw hits if made
 * while the value is between 40 and 60 inclusive. Update moves x by sliderSpeed per second and
 * reverses direction at each end. atirar freezes the sweep by zeroing sliderSpeed, plays the hit
 * or miss trigger, and schedules vitoria or derrota, which log analytics and report to the quiz
 * manager.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class AtirarKunai : MonoBehaviour
{
    public Slider mira;
    public GameObject[] alvo;
    public float sliderSpeed = 120f;
    private float x;
    public GameObject animacao;
    private Animator meuAnimator;
    private bool subindo = true;
    // Use this for initialization
    void Start()
    {
        meuAnimator = animacao.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (subindo)
        {
            // x can pass 100 by up to one frame's step before turning; at speed 120 and 60 fps a
            // step is 2.
            x += Time.deltaTime * sliderSpeed;
            if (x >= 100)
            {
                subindo = false;
            }
        }
        else
        {
            x -= Time.deltaTime * sliderSpeed;
            if (x <= 0)
            {
                subindo = true;
            }
        }
        mira.value = x;
    }

    public void atirar()
    {
        // A zero speed marks a shot already taken, so later presses are ignored.
        if (sliderSpeed == 0) return;
        
        if (mira.value >= 40 && mira.value <= 60)
        {
            sliderSpeed = 0;
            meuAnimator.SetTrigger("acertou");
            Invoke("vitoria", 1.1f);
        }
        else
        {
            sliderSpeed = 0;
            meuAnimator.SetTrigger("errou");
            Invoke("derrota",1.2f);
        }
    }

    void vitoria(){
            // The success event is sent only the first time this object succeeds, as recorded by
            // the PlayerPrefs key named after it.
            if (PlayerPrefs.GetInt(gameObject.name, 0) < 1)
            {
                var customData = new Dictionary<string, object>();
                customData.Add("Fails to go", GameQuizManager.instance.failNumber);
                Analytics.CustomEvent(gameObject.name + " success", customData);
                PlayerPrefs.SetInt(gameObject.name, 1);
            }
            GameQuizManager.instance.GoSuccess();
    }

    void derrota()
    {
        var customData = new Dictionary<string, object>();
        customData.Add("Target value", mira.value);
        // Adds one because GoFail has not yet incremented the counter when this is logged.
        customData.Add("Fail number", GameQuizManager.instance.failNumber + 1);
        Analytics.CustomEvent(gameObject.name + " Fail", customData);
        GameQuizManager.instance.GoFail();
    }
}
