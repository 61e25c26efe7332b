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
	    DateTime old_year = new DateTime(2021, 1, 1);
        DateTime current_time = DateTime.Now;
        TimeSpan pre_time = old_year - current_time;
        int d = pre_time.Days;
        int h = pre_time.Hours;
        int m = pre_time.Minutes;
        int s = pre_time.Seconds;

        // Parts are not zero-padded, so 3 days 4 h 5 m 6 s shows as "3 DAYS 4:5:6".
        txt.text = d + " DAYS " + h + ":" + m + ":" + s;
	}
}
