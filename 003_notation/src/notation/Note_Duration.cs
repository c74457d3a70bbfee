namespace notation
{
    /// <summary>
    /// The value is the note's division of a whole note, and the key of Note.Rest_Duration.
    /// </summary>
    public enum Note_Duration
    {
        whole = 1,
        half = 2,
        quarter = 4,
        eighth = 8,
        sixteenth = 16,
        thirty_second = 32,
        sixty_fourth = 64
    }

    public enum Dot
    {
        nothing,
        One_Dot,
        Two_Dot
    }

    public enum Sore_Koron
    {
        nothing,
        sore,
        koron,
        diez,
        bemol
    }
}
