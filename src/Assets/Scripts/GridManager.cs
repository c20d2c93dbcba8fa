/*
 * Runs a two-player tic-tac-toe game on a 3x3 grid of buttons, with cells indexed 0 to 8 row by
 * row. A click places the current player's mark in the board array and on the button label,
 * records a Move and redraws the history. It then checks for a win before a tie, and only
 * otherwise passes the turn. ResetBoard restores the shared board, player and history, on Awake
 * and whenever it is called again.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;

public class GridManager : MonoBehaviour
{
    public Button[] buttons;
    public TMP_Text resultText;
    public TMP_Text moveHistoryText; 
    private string currentPlayer = "X";
    private string[] board = new string[9];
    private List<Move> moveHistory = new List<Move>();

    void Awake()
    {
        ResetBoard();
    }

    /// <summary>
    /// Expects index 0 to 8, matching both the board and buttons arrays. A taken cell only logs,
    /// and the button is disabled once its cell is filled.
    /// </summary>
    public void OnButtonClick(int index)
    {
        if (string.IsNullOrEmpty(board[index]))
        {
            board[index] = currentPlayer;
            buttons[index].GetComponentInChildren<TMP_Text>().text = currentPlayer;
            buttons[index].interactable = false;

            // Record the move
            moveHistory.Add(new Move(currentPlayer, index));
            UpdateMoveHistoryDisplay();

            // Check for a win
            if (CheckForWin())
            {
                Debug.Log("Someone wins!");
                resultText.text = currentPlayer + " Wins!";
                DisableAllButtons();
                return;
            }

            // Check if the board is full (tie condition)
            if (IsBoardFull())
            {
                // This check is reached only when the move made no line, so a winning move that
                // fills the last cell still counts as a win.
                Debug.Log("Board is full. Tie!");
                resultText.text = "It's a Tie!";
                return;
            }

            Debug.Log("Player switch.");
            // Switching only after both checks keeps currentPlayer on the mover, which CheckForWin
            // relies on.
            SwitchPlayer();
        }
        else
        {
            Debug.Log("Spot already taken.");
        }
    }

    void SwitchPlayer()
    {
        currentPlayer = currentPlayer == "X" ? "O" : "X";
    }

    bool IsBoardFull()
    {
        foreach (string cell in board)
        {
            if (string.IsNullOrEmpty(cell))
            {
                return false; // Board isn't full
            }
        }
        return true; // All cells are filled
    }

    /// <summary>
    /// Tests only currentPlayer, since only the player who just moved can have completed a line.
    /// Each row of winPatterns holds three cell indexes.
    /// </summary>
    bool CheckForWin()
    {
        int[,] winPatterns = {
            { 0, 1, 2 }, { 3, 4, 5 }, { 6, 7, 8 }, // Rows
            { 0, 3, 6 }, { 1, 4, 7 }, { 2, 5, 8 }, // Columns
            { 0, 4, 8 }, { 2, 4, 6 }               // Diagonals
        };

        for (int i = 0; i < winPatterns.GetLength(0); i++)
        {
            if (board[winPatterns[i, 0]] == currentPlayer &&
                board[winPatterns[i, 1]] == currentPlayer &&
                board[winPatterns[i, 2]] == currentPlayer)
            {
                return true; 
            }
        }
        return false; 
    }

    /// <summary>
    /// X always moves first after a reset. Awake calls this, so buttons and resultText must be
    /// assigned before the component wakes.
    /// </summary>
    public void ResetBoard()
    {
        currentPlayer = "X";
        board = new string[9];
        moveHistory.Clear(); // Clear the move history on reset

        foreach (Button btn in buttons)
        {
            btn.GetComponentInChildren<TMP_Text>().text = "";
            btn.interactable = true;
        }
        resultText.text = "";
        UpdateMoveHistoryDisplay();
    }

    private void DisableAllButtons()
    {
        foreach (Button btn in buttons)
        {
            btn.interactable = false;
        }
    }

    // Update the move history display
    private void UpdateMoveHistoryDisplay()
    {
        // The history text is optional: if none is assigned, nothing is drawn. The whole list is
        // rewritten on each call.
        if (moveHistoryText != null)
        {
            moveHistoryText.text = "Move History:\n";
            foreach (Move move in moveHistory)
            {
                (int rowIndex, int columnIndex) = move.GetCoordinates();
                // Coordinates are shown 1-based, so index 5 gives (1, 2) and prints Tile (2, 3).
                moveHistoryText.text += $"Player {move.player} -> Tile ({rowIndex + 1}, {columnIndex + 1})\n";
            }
        }
    }
}

    /// <summary>
    /// Serializable lets Unity store the player and index fields.
    /// </summary>
    [System.Serializable]
    public class Move
    {
        public string player; 
        public int index;     
   
        public Move(string player, int index)                          
        {
            this.player = player;                       
            this.index = index;    
        }                     

        // Method to calculate and return both row and column indexes
        public (int rowIndex, int columnIndex) GetCoordinates(int gridSize = 3)
        {
            // Cells are laid out row by row: with gridSize 3, index 7 gives row 7/3 = 2 and column
            // 7%3 = 1.
            int rowIndex = index / gridSize;    
            int columnIndex = index % gridSize;
            return (rowIndex, columnIndex);     
        }
    }
