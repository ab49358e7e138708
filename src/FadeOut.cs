/*
 * Fades the sprite on cenarioReal from opaque to transparent the first time a collider tagged
 * "player" enters this trigger; the HUD pill count is only logged.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FadeOut : MonoBehaviour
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
        float alpha = 1;
        var render = cenarioReal.GetComponent<SpriteRenderer>();

        // Each pass waits 0.009 seconds, then lowers alpha by 0.05, so about twenty steps take it
        // from 1 to 0.
        while (alpha >= 0)
        {

            yield return new WaitForSeconds(0.009f);
            alpha -= 0.05f;

            Color tempolocalcolor = render.color;
            tempolocalcolor.a = alpha;
            render.color = tempolocalcolor;

        }
    }
}
