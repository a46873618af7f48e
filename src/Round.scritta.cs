public partial class Round
{
    public void scritta()
    {
    }
}
