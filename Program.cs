// The host: a 1280x720 screen, the overlay shown, a click on its button.
using System;
using UnityEngine;

(Screen.width, Screen.height) = (1280, 720);
MyTween.get_tw().sse();
MonoBehaviour.Frame();
MonoBehaviour.Frame();
GUI.click = (100, 600);
MonoBehaviour.Frame();
Console.WriteLine($"button drawn at {GUI.drawn}; Android calls: {string.Join(", ", AndroidJavaObject.calls)}");
