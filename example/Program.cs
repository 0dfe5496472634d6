// Plays the engine's part: fills a CustomTimer as a scene would, calls its Update about 60 times a
// second and its pause and quit methods by name, and drives CustomUtils' ads.
// Usage: Example [seconds]; without seconds it goes on from the end that an earlier run stored.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using UnityEngine.Events;
using UnityEngine.UI;

CustomTimer timer = new CustomTimer {
	readyCallback = new UnityEvent(),
	observers = new List<CustomTimer.CustomTimerObserverEntry> {
		new CustomTimer.CustomTimerObserverEntry { format = CustomTimer.CustomTimerFormat.H_MM_SS, textField = new Text() },
		new CustomTimer.CustomTimerObserverEntry { format = CustomTimer.CustomTimerFormat.MM_SS, textField = new Text() }
	}
};
timer.readyCallback.AddListener(() => Console.WriteLine("Timer ready"));

CustomUtils.InitAds(() => Console.WriteLine("Banner loaded"),
                    () => Console.WriteLine("Rewarded video completed"),
                    () => Console.WriteLine("Interstitial closed"));
CustomUtils.ShowBanner();

Console.WriteLine("Init: " + timer.Init());
if(args.Length > 0) {
	timer.Reset(int.Parse(args[0]));
}

// Unity calls these private methods by name
void Call(string name, params object[] values) {
	typeof(CustomTimer).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, values);
}

string shown = null;
for(int frame = 1; !timer.Ready(); frame++) {
	string labels = timer.observers[0].textField.text + " " + timer.observers[1].textField.text;
	if(labels != shown) {
		Console.WriteLine(labels);
		shown = labels;
	}
	if(frame == 90) {
		Call("OnApplicationPause", true);
		Call("OnApplicationPause", false);
	}
	Thread.Sleep(1000 / 60);
	Call("Update");
}
Call("OnApplicationQuit");

if(CustomUtils.IsInterstitielReady()) {
	CustomUtils.ShowInterstitiel();
}
if(CustomUtils.IsRewardedVideoReady()) {
	CustomUtils.ShowRewardedVideo();
}
CustomUtils.DestroyBanner();
