// A pet's look: the value is the pet config id.
public enum PetView
{
    /// <summary>
    /// Casting a pet config id to this enum relies on this value.
    /// </summary>
    PetMonkey = 550,
}
