using System;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine.UI;

public static class Program
{
    // Does what Unity does with the scene: builds its objects, then sends GridManager the Awake message.
    public static GridManager LoadScene()
    {
        // Each button gets a TMP_Text child because its label is read through
        // GetComponentInChildren, as in the printing loop below.
        GridManager grid = new GridManager
        {
            buttons = Enumerable.Range(0, 9).Select(_ => new Button { children = { new TMP_Text() } }).ToArray(),
            resultText = new TMP_Text(),
            moveHistoryText = new TMP_Text()
        };
        // Awake is not public, so it is reached by reflection; a missing Awake makes GetMethod
        // return null and Invoke throw.
        typeof(GridManager).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, null);
        return grid;
    }

    // Clicks the cells (0 to 8) named on the command line, or presses Reset for "reset", then prints the game.
    public static void Main(string[] args)
    {
        GridManager grid = LoadScene();
        foreach (string arg in args)
        {
            if (arg == "reset") grid.ResetBoard();
            else if (int.Parse(arg) is int cell && grid.buttons[cell].interactable) grid.OnButtonClick(cell);
        }
        for (int row = 0; row < 9; row += 3)
        {
            // Empty cells print as "." so each row keeps three columns.
            Console.WriteLine(string.Join(" ", grid.buttons.Skip(row).Take(3)
                .Select(button => button.GetComponentInChildren<TMP_Text>().text).Select(label => label is "" ? "." : label)));
        }
        Console.WriteLine(grid.resultText.text);
        Console.Write(grid.moveHistoryText.text);
    }
}
