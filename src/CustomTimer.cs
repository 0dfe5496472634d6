using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class CustomTimer : MonoBehaviour {
	// Time format displayed on assigned textfields
	public enum CustomTimerFormat {
		H_MM_SS, 
		MM_SS
	}

	[Serializable]
	public class CustomTimerObserverEntry {
		public CustomTimerFormat format;
		public Text textField;
	}

	// Linking to other components
	public List<CustomTimerObserverEntry> observers;
	public GameScript coreLink;

	// Callbacks and stuff
	public UnityEvent readyCallback;
	public string timerKey = "unbiasedTimer";
	private DateTime unbiasedTimerEndTimestamp;

	// Ready status
	private bool ready = true;

	/// <summary>
	/// Starts equal to TICKS_PER_UPDATE so the first Update recomputes; after that labels refresh
	/// once every 60 frames.
	/// </summary>
	private int tick = TICKS_PER_UPDATE;
	private const int TICKS_PER_UPDATE = 60;

	// Setter for unbiased timer. Use this to alter the time of the timer
	public void Reset(int seconds) {
		unbiasedTimerEndTimestamp = DateTime.Now.AddSeconds(seconds);
		WriteTimestamp(timerKey, unbiasedTimerEndTimestamp);
		tick = TICKS_PER_UPDATE;
		
		// Called directly so the labels refresh right away; tick was set to TICKS_PER_UPDATE so
		// this call passes the throttle and recomputes.
		Update();
	}

	// Initializes the timer. Use this at the start of the round
	public int Init() {
		// With no stored key the end is now, so the timer starts out expired.
		unbiasedTimerEndTimestamp = ReadTimestamp(timerKey, DateTime.Now);

		TimeSpan remainingTime = unbiasedTimerEndTimestamp - DateTime.Now;

		// Immediately update the textfields
		Update();

		return (int) remainingTime.TotalSeconds;
	}

	public bool Ready() {
		return ready;
	}

	/// <summary>
	/// Resuming rereads the stored end, which Reset and pausing always write, so the end time is
	/// the same across pauses and restarts.
	/// </summary>
	private void OnApplicationPause(bool paused) {
		if(paused) {
			// Write stuff
			WriteTimestamp(timerKey, unbiasedTimerEndTimestamp);
		} else {
			// Read from disk
			unbiasedTimerEndTimestamp = ReadTimestamp(timerKey, DateTime.Now);
		}
	}

	private void OnApplicationQuit() {
		WriteTimestamp(timerKey, unbiasedTimerEndTimestamp);
	}

	void Update() {
		// Update only once every x ticks
		if(tick == TICKS_PER_UPDATE) {
			tick = 0;
			// Calculate remaining time
			TimeSpan remainingTime = unbiasedTimerEndTimestamp - DateTime.Now;

			// At zero or below the labels keep their last text; they are not cleared.
			if(remainingTime.TotalSeconds > 0) {
				ready = false;
				// Update all observers
				foreach(CustomTimerObserverEntry observer in observers) {
					// Calculate format
					string format = string.Empty;
					if(observer.format == CustomTimerFormat.H_MM_SS) {
						format = "{0}:{1:D2}:{2:D2}";
					} else if(observer.format == CustomTimerFormat.MM_SS) {
						// Index 0 (hours) is skipped, so any full hours are dropped from this
						// display.
						format = "{1:D2}:{2:D2}";
					}

					// Set text
					observer.textField.text = string.Format(format,
					                                        remainingTime.Hours,
					                                        remainingTime.Minutes,
					                                        remainingTime.Seconds);
				}
			} else {
				// Execute callbacks of everyone. This will only be called once after the timer
				// has reached 0.
				if(!ready) {
					ready = true;
					readyCallback.Invoke();
				}
			}
		}
		tick ++;
	}

	/*
	 * Helper
	 */
	private DateTime ReadTimestamp(string key, DateTime defaultValue) {
		// The key stores DateTime.ToBinary as text; the "0" default marks a missing key and yields
		// the default value.
		long temp = Convert.ToInt64(PlayerPrefs.GetString(key, "0"));
		if(temp == 0) {
			return defaultValue;
		}

		return DateTime.FromBinary(temp);
	}

	private void WriteTimestamp(string key, DateTime time) {
		PlayerPrefs.SetString(key, time.ToBinary().ToString());
	}
}
