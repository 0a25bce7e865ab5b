using UnityEngine;

/// <summary>
/// The patrol walk, as GangsterPetrolling. PetrollingenemySHoot turns it off after a kill.
/// </summary>
public class walkingnew : GangsterPetrolling
{
}
