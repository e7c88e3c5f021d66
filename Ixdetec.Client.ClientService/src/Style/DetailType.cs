namespace Ixdetec.Client.ClientService.Style
{
    /// <summary>
    /// Kinds of ixdetec detail the inbox cell tells apart by Ixdetec.DetailType; 1 is the
    /// description-only kind (Model.IxdetecDetailType.DESCRIPTION_ONLY).
    /// </summary>
    public enum DetailType
    {
        DetailMap = 2,
    }
}
