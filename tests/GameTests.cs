/*
 * Each test plays a sequence of cell clicks through Play, which loads the scene as Program does
 * and clicks every listed cell in order, then checks cell labels, button locks, result text and
 * move history.
 */
using System.Linq;
using TMPro;
using Xunit;

public class GameTests
{
    static GridManager Play(params int[] cells)
    {
        GridManager grid = Program.LoadScene();
        // Clicks go straight to OnButtonClick without checking interactable, so tests can also
        // click cells that are already taken.
        foreach (int cell in cells) grid.OnButtonClick(cell);
        return grid;
    }

    static string Label(GridManager grid, int cell) => grid.buttons[cell].GetComponentInChildren<TMP_Text>().text;

    [Fact]
    public void MoveLabelsAndLocksTheCellAndAnOccupiedCellKeepsTheTurn()
    {
        // The repeated click on cell 4 must not pass the turn, so cell 0 still gets O.
        GridManager grid = Play(4, 4, 0);
        Assert.Equal("X", Label(grid, 4));
        Assert.False(grid.buttons[4].interactable);
        Assert.Equal("O", Label(grid, 0));
    }

    [Theory]
    [InlineData("X Wins!", 0, 3, 1, 4, 2)]
    [InlineData("O Wins!", 0, 1, 2, 4, 3, 7)]
    [InlineData("X Wins!", 0, 1, 4, 2, 8)]
    public void LineWinsAndLocksEveryButton(string result, params int[] cells)
    {
        GridManager grid = Play(cells);
        Assert.Equal(result, grid.resultText.text);
        Assert.All(grid.buttons, button => Assert.False(button.interactable));
    }

    [Fact]
    public void FullBoardWithoutLineIsATie()
    {
        Assert.Equal("It's a Tie!", Play(0, 1, 2, 4, 3, 5, 7, 6, 8).resultText.text);
    }

    [Fact]
    public void HistoryListsEachMoveByRowAndColumn()
    {
        // Cell 5 is shown as row 2, column 3, because rows and columns count from 1.
        Assert.Equal("Move History:\nPlayer X -> Tile (1, 1)\nPlayer O -> Tile (2, 3)\n", Play(0, 5).moveHistoryText.text);
    }

    [Fact]
    public void ResetAfterAWinStartsANewGameWithX()
    {
        GridManager grid = Play(0, 3, 1, 4, 2);
        grid.ResetBoard();
        Assert.All(Enumerable.Range(0, 9), cell => Assert.Equal("", Label(grid, cell)));
        Assert.All(grid.buttons, button => Assert.True(button.interactable));
        Assert.Equal("", grid.resultText.text);
        Assert.Equal("Move History:\n", grid.moveHistoryText.text);
        // X made the last move before the win, so getting X here shows that reset gives the turn
        // back to X.
        grid.OnButtonClick(8);
        Assert.Equal("X", Label(grid, 8));
    }
}
