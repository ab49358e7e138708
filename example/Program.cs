// Plays the engine's part: builds the scene, then for each input line sends the trigger entry and runs 30 frames.
using System;
using System.Linq;
using UnityEngine;

// Wires one of each trigger script to a single backdrop sprite, and gives the two tentacle scripts
// the same pair of tentacle transforms. Each input line picks a script, a collider tag and the
// HUD's pill count, and the backdrop's alpha is then printed frame by frame.
var hud = new GameObject { tag = "hud" }.AddComponent<HUD>();
var backdrop = new GameObject().AddComponent<SpriteRenderer>();
var tentacles = new[] { new GameObject().transform, new GameObject().transform };

var fadeIn = new GameObject().AddComponent<FadeIn>();
fadeIn.cenarioReal = backdrop.transform;
var fadeOut = new GameObject().AddComponent<FadeOut>();
fadeOut.cenarioReal = backdrop.transform;
var tentaculos = new GameObject().AddComponent<Tentaculos>();
tentaculos.cenarioReal = backdrop.transform;
tentaculos.tentaculos = tentacles;
var desativar = new GameObject().AddComponent<TentaculosDesativar>();
desativar.cenarioReal = backdrop.transform;
desativar.tentaculos = tentacles;
// Keys are class names, so a line must start with FadeIn, FadeOut, Tentaculos or
// TentaculosDesativar; any other word throws KeyNotFoundException.
var scripts = new MonoBehaviour[] { fadeIn, fadeOut, tentaculos, desativar }.ToDictionary(s => s.GetType().Name);

string line;
while ((line = Console.ReadLine()) != null)
{
    // A line such as "Tentaculos player 3" needs three words; fewer throw, and a count that is not
    // an integer makes int.Parse throw.
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    hud.countPilulas = int.Parse(words[2]);
    var other = new GameObject { tag = words[1] }.AddComponent<Collider2D>();
    scripts[words[0]].gameObject.SendMessage("OnTriggerEnter2D", other);
    Console.Write("alpha:");
    for (int frame = 0; frame < 30; frame++)
    {
        Engine.Frame(1f / 60);
        Console.Write(" " + backdrop.color.a.ToString("0.00"));
    }
    Console.WriteLine();
    Console.WriteLine("tentacles active: " + tentacles[0].gameObject.activeSelf);
}
