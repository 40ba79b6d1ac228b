/*
 * Adds this mod's display names and descriptions to the game's Localization whenever a language is
 * set up, by running after Localization.SetupLanguage through a Harmony postfix. The postfix first
 * calls init, which stores the Localization instance and picks one of five static tables by
 * language name. It then calls UpdateDictinary, which walks every English key and registers a text
 * for it through the private AddWord method, reached by reflection. The English table is the
 * master key list, and the other tables only override the entries they contain.
 */
using HarmonyLib;
using System.Collections.Generic;

namespace NewBiomeFlora
{
    /// <summary>
    /// The class-level HarmonyPatch attribute marks this type for Harmony's patch scan, which also
    /// finds the nested patch class.
    /// </summary>
    [HarmonyPatch]
    public class NBFLocal
    {
        /// <summary>
        /// Targets Localization.SetupLanguage by method name, so the postfix runs on every language
        /// setup or switch, after the game has built its own table.
        /// </summary>
        [HarmonyPatch(typeof(Localization), "SetupLanguage")]
        public static class NBFLocalizationPatch
        {
            /// <summary>
            /// Harmony binds __instance to the patched Localization object and language to
            /// SetupLanguage's parameter of the same name, so these names must stay as they are.
            /// </summary>
            public static void Postfix(Localization __instance, string language)
            {
                // init must come first: it sets both the Localization instance and the table
                // translation that UpdateDictinary reads.
                init(language, __instance);
                UpdateDictinary();
            }
        }
        /// <summary>
        /// Set only by init; AddWord invokes on it, so it is null until the first language setup.
        /// </summary>
        private static Localization lcl;
        /// <summary>
        /// Master key list: 72 crop entries (12 crops with six keys each) plus 9 prop entries, 81
        /// in all. UpdateDictinary iterates only this table, so a key that is missing here is never
        /// registered for any language.
        /// </summary>
        private static Dictionary<string, string> english = new Dictionary<string, string>
        {
			{"plant_sapling_beetroot_nb","Wild Beet"},
			{"plant_sapling_beetroot_desc_nb","Can be found in Black Forest"},
			{"item_beetroot_nb","Beet"},
			{"item_beetroot_desc_nb","Root Vegetable"},
			{"item_beetrootseeds_nb","Beet Seeds"},
			{"item_beetrootseeds_desc_nb","Some type of seed"},
			{"plant_sapling_cabbage_nb","Cabbage"},
			{"plant_sapling_cabbage_desc_nb","Can be found in Mistlands"},
			{"item_cabbage_nb","Cabbage"},
			{"item_cabbage_desc_nb","A Vegetable"},
			{"item_cabbageseeds_nb","Cabbage Seeds"},
			{"item_cabbageseeds_desc_nb","Some type of seed"},
			{"plant_sapling_corn_nb","Wild Corn"},
			{"plant_sapling_corn_desc_nb","Can be found in Plains"},
			{"item_corn_nb","Corn"},
			{"item_corn_desc_nb","A Vegetable"},
			{"item_cornseeds_nb","Corn Seeds"},
			{"item_cornseeds_desc_nb","Some type of seed"},
			{"plant_sapling_cucumber_nb","Wild Cucumber"},
			{"plant_sapling_cucumber_desc_nb","Can be found in Meadows"},
			{"item_cucumber_nb","Cucumber"},
			{"item_cucumber_desc_nb","A Vegetable"},
			{"item_cucumberseeds_nb","Cucumber Seeds"},
			{"item_cucumberseeds_desc_nb","Some type of seed"},
			{"plant_sapling_garlic_nb","Wild Garlic"},
			{"plant_sapling_garlic_desc_nb","Can be found in Black Forest"},
			{"item_garlic_nb","Garlic"},
			{"item_garlic_desc_nb","A Herb"},
			{"item_garlicseeds_nb","Garlic Seeds"},
			{"item_garlicseeds_desc_nb","Some type of seed"},
			{"plant_sapling_potato_nb","Wild Potato"},
			{"plant_sapling_potato_desc_nb","Can be found in Meadows"},
			{"item_potato_nb","Potato"},
			{"item_potato_desc_nb","Root Vegetable"},
			{"item_potatoseeds_nb","Potato Seeds"},
			{"item_potatoseeds_desc_nb","Some type of seed"},
			{"plant_sapling_pumpkin_nb","Wild Pumpkin"},
			{"plant_sapling_pumpkin_desc_nb","Can be found in Swamp"},
			{"item_pumpkin_nb","Pumpkin"},
			{"item_pumpkin_desc_nb","A Vegetable"},
			{"item_pumpkinseeds_nb","Pumpkin Seeds"},
			{"item_pumpkinseeds_desc_nb","Some type of seed"},
			{"plant_sapling_radish_nb","Wild Radish"},
			{"plant_sapling_radish_desc_nb","Can be found in Swamp"},
			{"item_radish_nb","Radish"},
			{"item_radish_desc_nb","Root Vegetable"},
			{"item_radishseeds_nb","Radish Seeds"},
			{"item_radishseeds_desc_nb","Some type of seed"},
			{"plant_sapling_sunflower_nb","Wild Sunflower"},
			{"plant_sapling_sunflower_desc_nb","Can be found in Plains"},
			{"item_sunflower_nb","Sunflower"},
			{"item_sunflower_desc_nb","A Flower"},
			{"item_sunflowerseeds_nb","Sunflower Seeds"},
			{"item_sunflowerseeds_desc_nb","Some type of seed"},
			{"plant_sapling_tomato_nb","Wild Tomato"},
			{"plant_sapling_tomato_desc_nb","Can be found in Meadows"},
			{"item_tomato_nb","Tomato"},
			{"item_tomato_desc_nb","A  Vegetable"},
			{"item_tomatoseeds_nb","Tomato Seeds"},
			{"item_tomatoseeds_desc_nb","Some type of seed"},
			{"plant_sapling_watermelon_nb","Wild Watermelon"},
			{"plant_sapling_watermelon_desc_nb","Can be found in Mistlands"},
			{"item_watermelon_nb","Watermelon"},
			{"item_watermelon_desc_nb","A Fruit"},
			{"item_watermelonseeds_nb","Watermelon Seeds"},
			{"item_watermelonseeds_desc_nb","Some type of seed"},
			{"plant_sapling_wheat_nb","Wild Wheat"},
			{"plant_sapling_wheat_desc_nb","Can be found in Plains"},
			{"item_wheat_nb","Wheat"},
			{"item_wheat_desc_nb","Root Vegetable"},
			{"item_wheatseeds_nb","Wheat Seeds"},
			{"item_wheatseeds_desc_nb","Some type of seed"},
			{"prop_smallpine_nb","Small Pine"},
			{"prop_pinetree_nb","Winter Pine"},
			{"prop_icerock_nb","Ice Rock"},
			{"prop_mossrock_nb","Mossy Rock"},
			{"prop_willowtree_nb","Willow"},
			{"prop_lavarock_nb","Lava Rock"},
			{"prop_deadbush_nb","Dead Bush"},
			{"prop_bush_nb","Bush"},
			{"prop_hardwoodtree_nb","Cotton Wood"}
};
        /// <summary>
        /// Holds only the nine prop_ keys, so with this table the 72 crop keys are filled from
        /// english by UpdateDictinary.
        /// </summary>
        private static Dictionary<string, string> russian = new Dictionary<string, string>
        {
            {"prop_smallpine_nb","Small Pine"},
			{"prop_pinetree_nb","Winter Pine"},
			{"prop_icerock_nb","Ice Rock"},
			{"prop_mossrock_nb","Mossy Rock"},
			{"prop_willowtree_nb","Willow"},
			{"prop_lavarock_nb","Lava Rock"},
			{"prop_deadbush_nb","Dead Bush"},
			{"prop_bush_nb","Bush"},
			{"prop_hardwoodtree_nb","Cotton Wood"}
};
        private static Dictionary<string, string> german = new Dictionary<string, string>
        {
            {"prop_smallpine_nb","Small Pine"},
			{"prop_pinetree_nb","Winter Pine"},
			{"prop_icerock_nb","Ice Rock"},
			{"prop_mossrock_nb","Mossy Rock"},
			{"prop_willowtree_nb","Willow"},
			{"prop_lavarock_nb","Lava Rock"},
			{"prop_deadbush_nb","Dead Bush"},
			{"prop_bush_nb","Bush"},
			{"prop_hardwoodtree_nb","Cotton Wood"}
};
        private static Dictionary<string, string> turkish = new Dictionary<string, string>
        {
            {"prop_smallpine_nb","Small Pine"},
			{"prop_pinetree_nb","Winter Pine"},
			{"prop_icerock_nb","Ice Rock"},
			{"prop_mossrock_nb","Mossy Rock"},
			{"prop_willowtree_nb","Willow"},
			{"prop_lavarock_nb","Lava Rock"},
			{"prop_deadbush_nb","Dead Bush"},
			{"prop_bush_nb","Bush"},
			{"prop_hardwoodtree_nb","Cotton Wood"}
};
        private static Dictionary<string, string> chinese = new Dictionary<string, string>
        {
            {"prop_smallpine_nb","Small Pine"},
			{"prop_pinetree_nb","Winter Pine"},
			{"prop_icerock_nb","Ice Rock"},
			{"prop_mossrock_nb","Mossy Rock"},
			{"prop_willowtree_nb","Willow"},
			{"prop_lavarock_nb","Lava Rock"},
			{"prop_deadbush_nb","Dead Bush"},
			{"prop_bush_nb","Bush"},
			{"prop_hardwoodtree_nb","Cotton Wood"}
};

        /// <summary>
        /// Points to one of the five tables above rather than a copy; it is null before init and is
        /// reassigned on each language setup.
        /// </summary>
        public static Dictionary<string, string> translation;
        /// <summary>
        /// Keeps the Localization instance for later AddWord calls and picks translation from the
        /// game's language name. Matching is exact and case-sensitive.
        /// </summary>
        public static void init(string lang, Localization localization)
        {
            lcl = localization;
            if (lang == "Russian")
            {
                translation = russian;
            }
            else if (lang == "English")
            {
                translation = english;
            }
            else if (lang == "Turkish")
            {
                translation = turkish;
            }
            else if (lang == "Chinese")
            {
                translation = chinese;
            }
            else
            {
                // Every language name other than the four checked above, including "German" and
                // any unknown or empty name, lands here. For example, "French" gets this table: 9
                // prop keys from it and 72 crop keys from english.
                translation = german;
            }

        }
        public static void AddWord(object[] element)
        {
            // AddWord is looked up by name through reflection on every call; the element array
            // must hold exactly the key and the text, in that order, to match its parameters.
            // This uses the instance stored by init, so init must run before UpdateDictinary or
            // the call targets null.
            AccessTools.Method(typeof(Localization), "AddWord").Invoke(lcl, element);
        }
        /// <summary>
        /// For each of the 81 English keys this registers exactly one text, preferring the selected
        /// table and falling back to the English value. With russian selected, 9 texts come from
        /// russian and 72 from english. Keys that exist only in the selected table are never
        /// registered.
        /// </summary>
        public static void UpdateDictinary()
        {
            string missingwords = "Missing Words:";
            foreach (var word in english)
            {
                // Throws if translation is still null, which cannot happen when init runs first as
                // in the postfix.
                if (translation.ContainsKey(word.Key))
                {
                    AddWord(new object[] { word.Key, translation[word.Key] });
                }
                else
                {
                    // Fallback path: the English value is registered so the key still shows
                    // readable text instead of a raw key.
                    AddWord(new object[] { word.Key, word.Value });
                    missingwords += word.Key;
                }
            }
        }
    }
}
