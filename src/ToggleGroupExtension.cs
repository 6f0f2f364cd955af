using System.Linq;
using UnityEngine;
using UnityEngine.UI;

//Liefert das erste aktive Toggle der ToggleGruppe
public static class ToggleGroupExtension
{
    public static Toggle GetActive(this ToggleGroup aGroup)
    {
        // Returns null when no toggle in the group is on.
        return aGroup.ActiveToggles().FirstOrDefault();
    }
}
