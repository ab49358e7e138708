/*
 * Fades the sprite on cenarioReal from transparent to opaque the first time a collider tagged
 * "player" enters this trigger; the HUD pill count is only logged.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FadeIn : MonoBehaviour
{
    public Transform cenarioReal;
    /// <summary>
    /// Cleared on the first player entry, so later entries start no second fade.
    /// </summary>
    private bool flag = true;



    void OnTriggerEnter2D(Collider2D col)
    {
        HUD playerHUD = GameObject.FindGameObjectWithTag("hud").transform.GetComponent<HUD>();
        Debug.Log(playerHUD.countPilulas);
        if (col.gameObject.tag == "player" && flag)
        {
            StartCoroutine(MudarAlpha());
            flag = false;
        }

    }



    IEnumerator MudarAlpha()
    {
        float alpha = 0;
        var render = cenarioReal.GetComponent<SpriteRenderer>();

        // Each pass waits 0.005 seconds, then raises alpha by 0.05, so about twenty steps reach
        // full opacity.
        while (alpha <= 1)
        {

            yield return new WaitForSeconds(0.005f);
            alpha += 0.05f;

            Color tempolocalcolor = render.color;
            tempolocalcolor.a = alpha;
            render.color = tempolocalcolor;

        }
    }
}
