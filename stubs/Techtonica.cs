// Stands in for Techtonica, Unity, BepInEx and EquinoxsModUtils, which are not on NuGet.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CheaperMechanicalComponents;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// The constructor discards its arguments, unlike BepInEx, which keeps the GUID, name and
        /// version as properties.
        /// </summary>
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        /// <summary>
        /// The log source name is always "BaseUnityPlugin" here, whereas BepInEx names it after the
        /// plugin.
        /// </summary>
        protected Logging.ManualLogSource Logger = new Logging.ManualLogSource("BaseUnityPlugin");
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public ManualLogSource(string sourceName)
        {
        }

        public void LogInfo(object data)
        {
            // Writes straight to the console, unlike BepInEx, which passes messages to registered
            // log listeners.
            Console.WriteLine(data);
        }
    }
}

public class ResourceInfo
{
    public int uniqueId;
}

public class SchematicsRecipeData
{
    public int[] ingredientIds, ingQuantities, outputIds, outputQuantities;
}

namespace EquinoxsModUtils
{
    public static class ModUtils
    {
        public static EventHandler GameDefinesLoaded;
        public static Dictionary<string, ResourceInfo> resources = new Dictionary<string, ResourceInfo>();
        public static List<SchematicsRecipeData> recipes = new List<SchematicsRecipeData>();

        public static ResourceInfo GetResourceInfoByName(string name, bool shouldLog)
        {
            return resources.GetValueOrDefault(name);
        }

        public static SchematicsRecipeData TryFindRecipe(List<int> ingredients, List<int> products, bool shouldLog)
        {
            return recipes.Find(r => r.ingredientIds.SequenceEqual(ingredients) && r.outputIds.SequenceEqual(products));
        }
    }
}

public static class Host
{
    public static void Main()
    {
        typeof(CheapMechCompsPlugin).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new CheapMechCompsPlugin(), null);
        var names = new[] { "Copper Ingot", "Iron Ingot", "Mechanical Components" };
        for (var i = 0; i < names.Length; i++)
        {
            EquinoxsModUtils.ModUtils.resources[names[i]] = new ResourceInfo { uniqueId = i };
        }
        var recipe = new SchematicsRecipeData { ingredientIds = new[] { 0, 1 }, ingQuantities = new[] { 1, 3 }, outputIds = new[] { 2 }, outputQuantities = new[] { 1 } };
        EquinoxsModUtils.ModUtils.recipes.Add(recipe);
        EquinoxsModUtils.ModUtils.GameDefinesLoaded(null, EventArgs.Empty);
        Console.WriteLine($"{recipe.ingQuantities[0]} {names[recipe.ingredientIds[0]]} + {recipe.ingQuantities[1]} {names[recipe.ingredientIds[1]]} -> {recipe.outputQuantities[0]} {names[recipe.outputIds[0]]}");
    }
}
