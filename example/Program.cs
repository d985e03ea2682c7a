// The host's part: one object with the scripts, run frame by frame until a scene loads.
using UnityEngine;

var player = new GameObject();
player.AddComponent<GUIText>();
player.AddComponent<timer2>();
player.AddComponent<timer>();
player.AddComponent<textfade>();
while (Application.loadedLevelName == null)
    player.RunFrame(0.125f);
