/*
 * Adjusts the game's recipe that makes Mechanical Components from Copper Ingot and Iron Ingot.
 * Awake applies the assembly's Harmony patches and subscribes to the mod utility's
 * GameDefinesLoaded event, and the recipe edit runs only when that event fires.
 */
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using EquinoxsModUtils;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace CheaperMechanicalComponents
{
    [BepInPlugin(MyGUID, PluginName, VersionString)]
    public class CheapMechCompsPlugin : BaseUnityPlugin
    {
        private const string MyGUID = "com.examplemodder.CheapMechComps";
        private const string PluginName = "CheaperMechanicalComponents";
        private const string VersionString = "2.0.0";
        private static readonly Harmony Harmony = new Harmony(MyGUID);
        /// <summary>
        /// Holds a standalone source until Awake swaps in the plugin's own Logger as its last step.
        /// </summary>
        public static ManualLogSource Log = new ManualLogSource(PluginName);
        private void Awake()
        {
            Logger.LogInfo("PluginName: " + PluginName + ", VersionString: " + VersionString + " is loading...");

            Harmony.PatchAll();

            EquinoxsModUtils.ModUtils.GameDefinesLoaded += OnGameDefinesLoaded;

            Logger.LogInfo("PluginName: " + PluginName + ", VersionString: " + VersionString + " is loaded.");
            Log = Logger;
        }

        private void OnGameDefinesLoaded(object sender, EventArgs e)
        {
            var mechCompResInfo = EquinoxsModUtils.ModUtils.GetResourceInfoByName("Mechanical Components", false);

            var copperIngotInfo = EquinoxsModUtils.ModUtils.GetResourceInfoByName("Copper Ingot", false);

            var ironIngotInfo = EquinoxsModUtils.ModUtils.GetResourceInfoByName("Iron Ingot", false);

            // Ingredients and product are matched by unique id, looked up from the names above.
            var ingredients = new List<int> { copperIngotInfo.uniqueId, ironIngotInfo.uniqueId };

            var products = new List<int> { mechCompResInfo.uniqueId };

            var recipe = EquinoxsModUtils.ModUtils.TryFindRecipe(ingredients, products, false);

            // Sets the found recipe's second ingredient count to 2, whatever it was before.
            recipe.ingQuantities[1] = 2;
            // Doubles the output in place, so an output of 1 becomes 2.
            recipe.outputQuantities[0] *= 2;
        }
    }
}
