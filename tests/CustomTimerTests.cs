/*
 * Checks CustomTimer through its public members and, by reflection, through the private Update and
 * OnApplicationPause that the engine would call. Timers built with the same key share one stored
 * end.
 */
using System.Linq;
using System.Reflection;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

public class CustomTimerTests {
	// A timer as the scene fills it; each test gives its own key
	private static CustomTimer Timer(string key, params CustomTimer.CustomTimerFormat[] formats) {
		return new CustomTimer {
			timerKey = key,
			readyCallback = new UnityEvent(),
			observers = formats.Select(f => new CustomTimer.CustomTimerObserverEntry { format = f, textField = new Text() }).ToList()
		};
	}

	// Unity calls these private methods by name
	private static void Call(CustomTimer timer, string name, params object[] args) {
		typeof(CustomTimer).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, args);
	}

	[Fact]
	public void ResetShowsTimeLeftOnEachLabelAtOnce() {
		CustomTimer timer = Timer("testReset", CustomTimer.CustomTimerFormat.H_MM_SS, CustomTimer.CustomTimerFormat.MM_SS);
		// Reset fills both labels at once, and 125 seconds is expected to show one second less, as
		// 0:02:04 and 02:04.
		timer.Reset(125);
		Assert.Equal("0:02:04", timer.observers[0].textField.text);
		Assert.Equal("02:04", timer.observers[1].textField.text);
	}

	[Fact]
	public void ReadyCallbackRunsOnceWhenTimeRunsOut() {
		CustomTimer timer = Timer("testReady");
		int calls = 0;
		timer.readyCallback.AddListener(() => calls++);
		timer.Reset(60);
		Assert.False(timer.Ready());
		timer.Reset(0);
		// Updates keep running past the end, yet the listener must count a single call.
		for(int i = 0; i < 120; i++) {
			Call(timer, "Update");
		}
		Assert.Equal(1, calls);
		Assert.True(timer.Ready());
	}

	[Fact]
	public void ResumeRereadsStoredEndAndLabelsRefreshEvery60Frames() {
		CustomTimer timer = Timer("testResume", CustomTimer.CustomTimerFormat.MM_SS);
		timer.Reset(100);
		Call(timer, "OnApplicationPause", true);
		// Another instance stores a new end while the game is paused
		Timer("testResume").Reset(200);
		Call(timer, "OnApplicationPause", false);
		// Labels stay at 01:39 for 59 frames after resuming, and on frame 60 they show the other
		// instance's 200-second end as 03:19.
		for(int i = 0; i < 59; i++) {
			Call(timer, "Update");
		}
		Assert.Equal("01:39", timer.observers[0].textField.text);
		Call(timer, "Update");
		Assert.Equal("03:19", timer.observers[0].textField.text);
	}

	[Fact]
	public void InitReturnsTimeLeftAfterRestart() {
		Timer("testInit").Reset(30);
		// A fresh timer with the same key reads the stored end, and 29 allows for a second
		// passing.
		Assert.InRange(Timer("testInit").Init(), 29, 30);
	}
}
