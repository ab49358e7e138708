/*
 * When the player enters this trigger holding exactly three pills, fades cenarioReal's sprite in,
 * then deactivates every object in tentaculos once the fade ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tentaculos : MonoBehaviour
{
    public Transform cenarioReal;
    public Transform[] tentaculos;
    private bool flag = true;




    void OnTriggerEnter2D(Collider2D col)
    {
        HUD playerHUD = GameObject.FindGameObjectWithTag("hud").transform.GetComponent<HUD>();
        Debug.Log(playerHUD.countPilulas);
        // An entry with a pill count other than three leaves flag set, so a later entry can still
        // start the fade.
        if (col.gameObject.tag == "player" && playerHUD.countPilulas == 3 && flag)
        {
            StartCoroutine(MudarAlpha());
            flag = false;
        }

    }



    IEnumerator MudarAlpha()
    {
        float alpha = 0;
        var render = cenarioReal.GetComponent<SpriteRenderer>();

        while (alpha <= 1)
        {

            yield return new WaitForSeconds(0.005f);
            alpha += 0.05f;

            Color tempolocalcolor = render.color;
            tempolocalcolor.a = alpha;
            render.color = tempolocalcolor;

        }
        // Runs only after the loop ends, so the tentacles disappear once the sprite is fully
        // opaque.
        for(int i = 0; i < tentaculos.Length; i++)
        {
            tentaculos[i].gameObject.SetActive(false);
        }
    }
}
