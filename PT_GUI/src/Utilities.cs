/*
 * Fills Windows Forms combo boxes and list boxes from lists of ISerializableItem records, and
 * checks whether the user has chosen anything in a list view or list box. Both fill methods follow
 * the same steps: remember the ID of the current selection, or else use the requested ID; clear
 * the control; sort the caller's list in place; add each item with a nonzero ID, selecting the one
 * whose ID matches; then select the first item if nothing matched. The two-argument overloads pass
 * 0 as the requested ID.
 */
namespace PT_GUI
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Windows.Forms;
  using PT_Reports;
  using PT_Serialization;

  public static class Utilities
  {
    /// <summary>
    /// This method uses the passed in T combo box and fills it with values from the passed in T list 
    /// </summary>
    /// <typeparam name="T">the item type of the list</typeparam>
    /// <param name="combo">the passed in T combo box</param>
    /// <param name="lst">the passed in T list</param>
    public static void FillComboBox<T>(ComboBox combo, List<T> lst) where T : ISerializableItem
    {
      // Zero-ID items are never added, so 0 can never match. The result is that an existing
      // selection is kept, and otherwise the first item is chosen.
      FillComboBox(combo, lst, 0);
    }

    /// <summary>
    /// This method checks the passed in listview to see if an item is selected 
    /// </summary>
    /// <param name="lst">the passed in listview</param>
    /// <returns>a boolean value which is true or false</returns>
    public static bool IsItemSelected(ListView lst)
    {
      //This tells the user that they did not select an item
      if (lst.SelectedItems.Count == 0)
      {
        // The warning is shown here, so a caller that gets false only needs to stop and should not
        // warn again.
        MessageBox.Show("Please select an item from the list.", "Select An Item");
        return false;
      }

      return true;
    }

    /// <summary>
    /// This method checks the passed in listbox to see if an item is selected
    /// </summary>
    /// <param name="lst">the passed in listbox</param>
    /// <returns>a boolean value which is true or false</returns>
    public static bool IsItemSelected(ListBox lst)
    {
      //This tells the user that they did not select an item
      if (lst.SelectedItems.Count == 0)
      {
        // This mirrors the ListView overload, because ListBox exposes its own SelectedItems
        // collection.
        MessageBox.Show("Please select an item from the list.", "Select An Item");

        return false;
      }

      return true;

    }

    /// <summary>
    /// This method fills the combo box with the generic list
    /// </summary>
    /// <typeparam name="T">the item type of the list</typeparam>
    /// <param name="combo">This is the combo box</param>
    /// <param name="lst">This is the generic list</param>
    /// <param name="selectID">the ID to select when nothing is selected yet</param>
    public static void FillComboBox<T>(ComboBox combo, List<T> lst, uint selectID) where T : ISerializableItem
    {
      //This initializes the selectID variable
      uint selectedID = selectID;

      //This initializes the index variable
      int index = 0;

      //This checks to see if the selectedItem is NOT equal to null
      if (combo.SelectedItem != null)
      {
        // The ID is read before Items.Clear, which drops the selection. The control's current
        // choice overrides selectID, so a refill keeps what the user picked as long as that ID is
        // still in the list.
        var item = combo.SelectedItem as ISerializableItem;
        selectedID = item.ID; //assigning the item's ID to selectedID
      }

      //This clears all the items in the combo box
      combo.Items.Clear();

      //This sorts the specified generic list
      lst.Sort();

      //This is a for each statement that iterates through the item in the generic list
      foreach (T item in lst)
      {
        //This takes the list item as a serializable item
        ISerializableItem serial = item;

        //This checks to see if the item ID is not equal to 0
        if (serial.ID != 0)
        {
          //This adds the item and selects it if its ID is equal to the selected ID
          combo.Items.Add(serial);
          // The index counts only items that were added, so it matches their position in the combo
          // box. For example, with sorted IDs 0, 5, 7 and selectedID 7: ID 0 is skipped, 5 lands
          // at 0, and 7 lands at 1, so SelectedIndex becomes 1. If several items share the ID, the
          // last one stays selected.
          if (serial.ID == selectedID)
          {
            //this assigns the index to the combo box selected index
            combo.SelectedIndex = index;
          }

          //Increments index by 1
          index++;
        }
      }

      //This checks to see if nothing is selected while items exist in the combo box
      //True selects the first item within the combo box
      //False ignores the statement
      if (combo.SelectedIndex == -1 && combo.Items.Count > 0)
      {
        //This selects the first item of the combo box
        combo.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// This method fills the list box with the generic list
    /// </summary>
    /// <typeparam name="T">the item type of the list</typeparam>
    /// <param name="listBox">This is the list box</param>
    /// <param name="lst">This is the generic list</param>
    public static void FillListBox<T>(ListBox listBox, List<T> lst) where T : ISerializableItem
    {
      // Like the combo box overload, passing 0 keeps the current selection or falls back to the
      // first item.
      FillListBox(listBox, lst, 0);
    }

    /// <summary>
    /// This method fills the list box with the generic list
    /// </summary>
    /// <typeparam name="T">the item type of the list</typeparam>
    /// <param name="listBox">This is the list box</param>
    /// <param name="lst">This is the generic list</param>
    /// <param name="selectID">the ID to select when nothing is selected yet</param>
    public static void FillListBox<T>(ListBox listBox, List<T> lst, uint selectID) where T : ISerializableItem
    {
      //This initializes the selectID variable
      uint selectedID = selectID;

      //This initializes the index variable
      int index = 0;

      //This checks to see if the selectedItem is NOT equal to null
      if (listBox.SelectedItem != null)
      {
        // The list box's current choice is captured before the clear and takes priority over
        // selectID, just as in FillComboBox.
        var item = listBox.SelectedItem as ISerializableItem;
        selectedID = item.ID; //assigning the item's ID to selectedID
      }

      //This clears all the items in the list box
      listBox.Items.Clear();

      //This sorts the specified generic list
      lst.Sort();

      //This is a for each statement that iterates through the item in the generic list
      foreach (T item in lst)
      {
        //This takes the list item as a serializable item
        ISerializableItem serial = item;

        //This checks to see if the item ID is not equal to 0
        if (serial.ID != 0)
        {
          //This adds the item and selects it if its ID is equal to the selected ID
          listBox.Items.Add(serial);
          // Positions are counted over added items only, so a skipped zero-ID record does not
          // shift the index that is selected.
          if (serial.ID == selectedID)
          {
            //this assigns the index to the list box selected index
            listBox.SelectedIndex = index;
          }

          //Increments index by 1
          index++;
        }
      }

      //This checks to see if nothing is selected while items exist in the list box
      //True selects the first item within the list box
      //False ignores the statement
      if (listBox.SelectedIndex == -1 && listBox.Items.Count > 0)
      {
        //This selects the first item of the list box
        listBox.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// Places a labelled field of an edit form at x, y, names it and moves y below it
    /// </summary>
    public static void AddField(Control parent, string label, Control field, string name, int x, ref int y)
    {
      parent.Controls.Add(new Label { AutoSize = true, Location = new Point(x - 3, y), Text = label });
      field.Location = new Point(x, y + 20);
      field.Name = name;
      field.Size = new Size(232, 25);
      field.TabIndex = parent.Controls.Count;
      parent.Controls.Add(field);
      y += 53;
    }

  }
}
