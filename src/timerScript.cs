/*
 * Each frame rewrites the attached Text with the time left until the fixed moment built in Update,
 * fields unpadded: 12 days, 3 h, 5 min, 9 s shows "12 DAYS 3:5:9".
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class timerScript : MonoBehaviour {
    Text txt;
	
	int x;
	
    void Start() {
        txt = GetComponent<Text>();
    }

	void Update () {
	    DateTime new_year = new DateTime(2021, 1, 1);
        DateTime current_time = DateTime.Now;
        TimeSpan time_left = new_year - current_time;
        int d = time_left.Days;
        int h = time_left.Hours;
        int m = time_left.Minutes;
        int s = time_left.Seconds;

        txt.text = d + " DAYS " + h + ":" + m + ":" + s;
	}
}
