/*
 * Holds the current and best race times and, once Awake runs, exposes the latest instance through
 * Static.
 */
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car

{
    public class Ace_IngameUiControl : MonoBehaviour

    {

        public static Ace_IngameUiControl Static;
        public float currentRaceTime;
        public float BestRaceTime;

        void Awake()

        {
            Static = this;
        }
    }
}
