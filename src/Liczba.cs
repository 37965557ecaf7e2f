/*
 * Shows an integer of up to four digits on four cyfra objects, choosing a frame for each digit and
 * hiding leading positions. StartLiczba must run before UpdateNumber.
 */
using UnityEngine;

public class Liczba : MonoBehaviour {
	public GameObject tysO;
	public GameObject setkiO;
	public GameObject dziesO;
	public GameObject jedynkiO;
	
	cyfra tysUv;
	cyfra setkiUv;
	cyfra dzesUv;
	cyfra jedynUv;

    public void StartLiczba() {
        tysUv = tysO.GetComponent<cyfra>();
        setkiUv = setkiO.GetComponent<cyfra>();
        dzesUv = dziesO.GetComponent<cyfra>();
        jedynUv = jedynkiO.GetComponent<cyfra>();
    }

    public void UpdateNumber(int Number) {
        int num = Number;
        if (num >= 10000)
            num = 9999;

        // For example, 305 splits into digits 0, 3, 0 and 5; values of 10000 or more display as
        // 9999.
        int tysM = Mathf.FloorToInt(num / 1000);
		num = num - (tysM * 1000);
		int settyM = Mathf.FloorToInt(num / 100);
		num = num - (settyM * 100);
		int dziesM = Mathf.FloorToInt(num / 10);
		num = num - (dziesM * 10);
		int jedynM = num;
		
		// A digit d from 1 to 9 uses frame d-1 and zero uses frame 9, while -1 hides the digit, so
		// 305 shows hidden, 2, 9, 4. Below 1000 the thousands digit is 0, so its frame is -1.
		if(Number < 1000)
		tysUv.Klatka = -1;
		tysUv.Klatka = tysM-1;
		
		if(Number < 100)
		setkiUv.Klatka = -1;
		else if(settyM == 0)
		setkiUv.Klatka = 9;
		else
		setkiUv.Klatka = settyM-1;
		
		if(Number < 10)
		dzesUv.Klatka = -1;
		else if(dziesM == 0)
		dzesUv.Klatka = 9;
		else
		dzesUv.Klatka = dziesM-1;
		
		if(Number < 0)
		jedynUv.Klatka = -1;
		else if(jedynM == 0)
		jedynUv.Klatka = 9;
		else
		jedynUv.Klatka = jedynM-1;
	}
}
