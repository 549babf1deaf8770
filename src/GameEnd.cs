/*
 * Shows the end-of-race times: Start publishes this instance in Static, copies the current race
 * time and hides the button group. Each frame then formats the current and best race times from
 * Ace_IngameUiControl.Static into the two text fields. A frame that finds the buttons hidden shows
 * them, marks the level completed and raises showAds one second later.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace UnityStandardAssets.Vehicles.Car

{
    public class GameEnd : MonoBehaviour

    {

        public static GameEnd Static;
        public float startBestTimeCount;
        public float TargetBestTimeCount;
        public float startTimeCount;
        public float TargettimeCount;
        private float toreachBestTime;
        private float toreachTime;
        public float ValueForBestTime;
        public float valueForTime;
        public Text finalTime;
        public Text bestTime;
        public GameObject buttonGroup;
        public static EventHandler showAds;

        void Start()

        {

            Static = this;
            FinalTime();
            buttonGroup.SetActive(false);

        }

        // Update is called once per frame
        void Update()

        {
            // Each frame closes 10% of the remaining gap, so from 0 toward 80 it reads 8, then
            // 15.2.
            valueForTime = Mathf.Lerp(valueForTime, toreachTime, 0.1f);
            TimeSpan comptArrive = TimeSpan.FromSeconds(Ace_IngameUiControl.Static.currentRaceTime);
            // Minutes and Seconds are components, not totals, so 83.25 seconds gives "1M:  23S:
            // 250Ms".
            string strTimeArrive = string.Format("{0}:  {1}:  {2}", comptArrive.Minutes + "M", comptArrive.Seconds + "S", comptArrive.Milliseconds + "Ms");
            finalTime.text = strTimeArrive;

            ValueForBestTime = Mathf.Lerp(ValueForBestTime, Ace_IngameUiControl.Static.BestRaceTime, 0.1f);
            TimeSpan bestArrive = TimeSpan.FromSeconds(Ace_IngameUiControl.Static.BestRaceTime);
            string bestTimeArrive = string.Format("{0}:  {1}:  {2}", bestArrive.Minutes + "M", bestArrive.Seconds + "S", bestArrive.Milliseconds + "Ms");
            bestTime.text = bestTimeArrive;

            if (!buttonGroup.activeSelf)
                showButtons();
        }

        void FinalTime()

        {
            TargettimeCount = Ace_IngameUiControl.Static.currentRaceTime;
            toreachTime = TargettimeCount;

        }
        void showButtons()

        {


            buttonGroup.SetActive(true);
            // PlayerPrefs key is the scene name; value 1 marks this level as completed.
            PlayerPrefs.SetInt(Application.loadedLevelName, 1);
            // Invoke looks the method up by its string name, so this must match lateShow.
            Invoke("lateShow", 1);

        }
        void lateShow()

        {
            // With no subscribers the event is null, and invoking it would throw.
            if (showAds != null)
                showAds(null, null);
        }
    }
}
