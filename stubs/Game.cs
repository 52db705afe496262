// A plain stand-in for the game, which can't be had here: its start-up and the members the mod uses.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Mantodean;
using RimWorld;
using Verse;

// Builds a minimal def set, a meaty-stuff building on the Production menu plus one meat def, then
// runs MeatCategoriser's static constructor and prints each build designator's chosen stuff.
var production = new DesignationCategoryDef { defName = "Production" };
var meaty = new StuffCategoryDef { defName = "Meaty" };
var maker = new ThingDef { defName = "MantoJellyMaker", stuffCategories = new() { meaty }, designationCategory = production };
DefDatabase<ThingDef>.AllDefs.Add(maker);
DefDatabase<ThingDef>.AllDefs.Add(new ThingDef { defName = "Meat_Cow", IsMeat = true });
production.AllResolvedDesignators.Add(new Designator_Build { Label = "insect jelly maker", entDef = maker });
MeatCategoriesDefOf.Meaty = meaty;
RuntimeHelpers.RunClassConstructor(typeof(MeatCategoriser).TypeHandle);

foreach (Designator_Build build in production.AllResolvedDesignators)
    System.Console.WriteLine($"{build.Label}: {build.stuffDef?.defName}");

namespace Verse
{
    public class StaticConstructorOnStartup : System.Attribute { }

    public class Def { public string defName; }

    public class ThingDef : Def
    {
        public bool IsMeat;
        public StuffProperties stuffProps;
        public List<RimWorld.StuffCategoryDef> stuffCategories;
        public DesignationCategoryDef designationCategory;
    }

    public class StuffProperties { public List<RimWorld.StuffCategoryDef> categories = new(); }

    public class DesignationCategoryDef : Def { public List<Designator> AllResolvedDesignators = new(); }

    public class Designator { public string Label; }

    public static class DefDatabase<T> where T : Def
    {
        public static List<T> AllDefs = new();

        /// <summary>
        /// A missing name gives null here without logging the error the game logs.
        /// </summary>
        public static T GetNamed(string defName) => AllDefs.Find(d => d.defName == defName);
    }
}

namespace RimWorld
{
    public class DefOf : System.Attribute { }

    public class StuffCategoryDef : Def { }

    public class Designator_Build : Designator
    {
        public ThingDef entDef;
        public ThingDef stuffDef;

        // The first stuff sharing a category with the building, as the game picks a default.
        public void ResetStuffToDefault()
        {
            stuffDef = DefDatabase<ThingDef>.AllDefs.Find(d => d.stuffProps != null
                && d.stuffProps.categories.Intersect(entDef.stuffCategories ?? new()).Any());
        }
    }
}
