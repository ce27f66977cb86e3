/*
 * Drives one scripted session of the game. It loads the menu, clicks touch steering and start,
 * holds the left key for a second and waits up to 120 seconds for a return to the menu. It then
 * prints the high score and quits, which also saves the preferences. Play steps the engine in
 * fixed 0.02 s frames, while Contacts stands in for physics. Contacts uses the touching set to
 * choose between enter, stay and exit messages.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// Plays one scripted run: the engine's part (frames, clicks, keys and contacts) is done here.
const float Step = 0.02f;
var frames = 0;
var level = -1;
var touching = new HashSet<GameObject>();

Levels.Register();
// LoadLevel only marks the level as pending, and the following Play builds it in its first frame.
Application.LoadLevel(0);
Play(1);
Console.WriteLine("click: touch steering");
GameObject.Find("TouchButton").SendMessage("OnMouseUp");
Play(1);
Console.WriteLine("click: start");
GameObject.Find("StartButton").SendMessage("OnMouseUp");
Play(3);
Console.WriteLine("hold the left arrow for a second");
Engine.Key("left", true);
Play(1);
Engine.Key("left", false);
Console.WriteLine($"player at x {GameObject.Find("Player").transform.position.x:F1}");
// This waits at most 120 more seconds and stops as soon as the menu is loaded again.
for (var i = 0; i < 120 && Application.loadedLevel != 0; i++) Play(1);
Play(1);
Console.WriteLine($"the menu shows high score {Text("HighScore")}");
Application.Quit();

void Play(float seconds)
{
    // One second is 1 / 0.02 = 50 frames. The end is counted from the running total, so repeated
    // calls add up exactly.
    for (var end = frames + (int)Math.Round(seconds / Step); frames < end;)
    {
        Engine.Frame(Step);
        frames++;
        if (Application.loadedLevel != level) Console.WriteLine($"level {level = Application.loadedLevel} loaded");
        Contacts();
        // 50 frames of 0.02 s each make a report every simulated second.
        if (frames % 50 == 0) Report();
    }
}

// An enemy touches the player while it is within a unit of the player along the road.
void Contacts()
{
    var player = GameObject.Find("Player");
    if (!player) return;
    foreach (var enemy in GameObject.FindGameObjectsWithTag("Enemy"))
    {
        if (Math.Abs(enemy.transform.position.z - player.transform.position.z) < 1)
            player.SendMessage(touching.Add(enemy) ? "OnCollisionEnter" : "OnCollisionStay", new Collision(enemy));
        else if (touching.Remove(enemy))
            player.SendMessage("OnCollisionExit", new Collision(enemy));
    }
}

void Report() => Console.WriteLine($"{frames * Step,4:F0}s  level {Application.loadedLevel}  " + (Application.loadedLevel == 0
    ? $"high score {Text("HighScore")}"
    : $"health {Text("Health")}  time {Text("Time")}  enemies {GameObject.FindGameObjectsWithTag("Enemy").Length}"));

string Text(string name) => GameObject.Find(name)?.GetComponent<TextMesh>().text;
