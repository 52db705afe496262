/*
 * At startup, gives every meat def building-stuff properties in the Meaty category, then resets
 * the chosen material on the jelly maker build designators so it is recomputed after that change.
 */
using System.Linq;
using Verse;

namespace Mantodean
{
    [Verse.StaticConstructorOnStartup]
    internal static class MeatCategoriser
    {
        static MeatCategoriser()
        {
            foreach (ThingDef td in DefDatabase<ThingDef>.AllDefs.Where(d => d.IsMeat))
            {
                // A fresh StuffProperties replaces whatever the meat def had, so only the Meaty
                // category remains.
                td.stuffProps = new StuffProperties();
                td.stuffProps.categories.Add(MeatCategoriesDefOf.Meaty);
            }

            ThingDef target = DefDatabase<ThingDef>.GetNamed("MantoJellyMaker");

            foreach (Designator designator in target.designationCategory.AllResolvedDesignators)
            {
                // Matched by display label, so a changed or translated label skips the reset.
                if (designator.Label == "insect jelly maker" || designator.Label == "seasonal insect jelly maker")
                {
                    RimWorld.Designator_Build build_designator = (RimWorld.Designator_Build)designator;
                    build_designator.ResetStuffToDefault();
                }
            }
        }
    }

    [RimWorld.DefOf]
    public static class MeatCategoriesDefOf
    {
        /// <summary>
        /// Bound by RimWorld's DefOf loading to the StuffCategoryDef named Meaty.
        /// </summary>
        public static RimWorld.StuffCategoryDef Meaty;
    }
}
