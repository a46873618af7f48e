public partial class Round
{
    // Writes the round card's label: the round (named as the points table of LocalTour1 names them) and
    // the opponent Start has just drawn and saved under "Opponent". After the final (round 6) no
    // opponent is drawn and the card goes on to the victory.
    public void scritta()
    {
        UILabel card = (UILabel) GetComponent(typeof(UILabel));
        string opponent = UnityEngine.PlayerPrefs.GetString("Opponent");
        if (Round.turno == 1)
        {
            card.text = "Round 1\n\nvs " + opponent;
        }

        if (Round.turno == 2)
        {
            card.text = "Round 2\n\nvs " + opponent;
        }

        if (Round.turno == 3)
        {
            card.text = "Quarter-Final\n\nvs " + opponent;
        }

        if (Round.turno == 4)
        {
            card.text = "Semi-Final\n\nvs " + opponent;
        }

        if (Round.turno == 5)
        {
            card.text = "Final\n\nvs " + opponent;
        }
    }
}
