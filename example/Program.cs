// The start: does Unity's part for the track selection screen. It builds the scene, calls Start,
// then presses the buttons whose names it reads from standard input, one a line.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	// A trackContainer with one child model and one thumbnail for each of the four tracks, and its
	// UI fields, after Unity has called its Start.
	public static trackContainer buildScene(){
		GameObject root = new GameObject();
		trackContainer container = root.AddComponent<trackContainer>();
		container.model_tn = new List<GameObject>();
		for(int i = 0; i < 4; i++){
			new GameObject().transform.SetParent(root.transform);
			container.model_tn.Add(new GameObject());
		}
		container.difficult = field<Text>();
		container.trackName = field<Text>();
		container.priceText = field<Text>();
		container.buyInfoText = field<Text>();
		container.moneyText = field<Text>();
		container.locked = field<Image>();
		container.unlockPanel = field<Image>();
		container.selectBtn = field<Image>();
		container.buyBtn = field<Image>();
		typeof(trackContainer).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(container, null);
		return container;
	}

	static T field<T>() where T : Component, new(){
		return new GameObject().AddComponent<T>();
	}

	static void print(trackContainer c){
		string screen = c.trackName.text + " | " + c.difficult.text + " | " + c.priceText.text + " | money " + c.moneyText.text;
		if(c.locked.gameObject.activeSelf) screen += " | locked";
		if(c.selectBtn.gameObject.activeSelf) screen += " | [select]";
		if(c.buyBtn.gameObject.activeSelf) screen += " | [buy]";
		if(c.unlockPanel.gameObject.activeSelf) screen += " | unlock panel: " + c.buyInfoText.text;
		Console.WriteLine(screen);
	}

	static void Main(){
		trackContainer c = buildScene();
		Dictionary<string, Action> buttons = new Dictionary<string, Action> {
			{ "next", c.nextTrack }, { "previous", c.previousTrack }, { "unlock", c.unlock },
			{ "buy", c.buyTrack }, { "cancel", c.buyTrackCancel }
		};
		print(c);
		string line;
		while((line = Console.ReadLine()) != null){
			Action press;
			if(buttons.TryGetValue(line.Trim(), out press)){
				press();
				print(c);
			}else{
				Console.WriteLine("buttons: " + string.Join(", ", buttons.Keys));
			}
		}
	}
}
