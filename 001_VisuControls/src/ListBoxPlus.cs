using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace VisuControls
{
    [ToolboxBitmap(typeof (ListBoxPlus), "ListBoxPlus.bmp")] 
    public  class ListBoxPlus : ListBox
    {
        private ImageList imageList;
        private SolidBrush sbText;
        private SolidBrush sbTextSelected;
        private Hashtable hashImageList;
        private Hashtable hashImageList1;
        private Hashtable hashImageList2;
        private Hashtable hashImageList3;
        private Hashtable hashFontList;
        private Hashtable hashColorList;
        private Hashtable hashColorSignal;

        [Description("Le contrôle de liste de l'image à partir duquel les lignes seront affichées"), Category("Behavior")]
        public ImageList ImageList
        {
            get
            {
                return imageList;
            }
            set
            {
                imageList = value;
            }
        }

        /// <summary>
        /// Save the attributes
        /// </summary>
        public ListBoxPlus()
            : base()
        {
            hashImageList = new Hashtable();
            hashImageList1 = new Hashtable();
            hashImageList2 = new Hashtable();
            hashImageList3 = new Hashtable();
            hashFontList = new Hashtable();
            hashColorList = new Hashtable();
            hashColorSignal = new Hashtable();
            // OwnerDrawVariable makes the list raise MeasureItem for each row, so rows can have
            // different heights.
            DrawMode = DrawMode.OwnerDrawVariable;

            // This brush follows ForeColor through OnForeColorChanged and is shared by all rows
            // that have no colour of their own.
            sbText = new SolidBrush(ForeColor);
            sbTextSelected = new SolidBrush(Color.FromKnownColor(KnownColor.HighlightText));
        }

        /// <summary>
        /// Get the font of the Item at the indice in parameter
        /// </summary>
        /// <param name="_iIndiceItem"></param>
        /// <returns></returns>
        public Font GetFont(int _iIndiceItem)
        {
            // A missing key makes the Hashtable return null, so items without their own font use
            // the control font.
            Font _fFont = (Font)hashFontList[_iIndiceItem];
            // If Item has not specific font
            if (_fFont == null)
            {
                return Font;
            }
            else
            {
                return _fFont;
            }
        }
        /// <summary>
        /// give back the image indice of the item at the index
        /// </summary>
        /// <param name="_iIndiceItem"></param>
        /// <returns></returns>
        public int GetImageIndice(int _iIndiceItem)
        {
            // -1 means no image is assigned; the status icon tables use the same value to mean no
            // icon.
            if (hashImageList[_iIndiceItem] == null)
            {
                return -1;
            }
            else
            {
                return (int)hashImageList[_iIndiceItem];
            }
        }
        /// <summary>
        /// give back the image indice of the item at the index
        /// </summary>
        /// <param name="_iIndiceItem"></param>
        /// <returns></returns>
        public int GetImageIndice1(int _iIndiceItem)
        {
            if (hashImageList1[_iIndiceItem] == null)
            {
                return -1;
            }
            else
            {
                return (int)hashImageList1[_iIndiceItem];
            }
        }
        /// <summary>
        /// give back the image indice of the item at the index
        /// </summary>
        /// <param name="_iIndiceItem"></param>
        /// <returns></returns>
        public int GetImageIndice2(int _iIndiceItem)
        {
            if (hashImageList2[_iIndiceItem] == null)
            {
                return -1;
            }
            else
            {
                return (int)hashImageList2[_iIndiceItem];
            }
        }
        /// <summary>
        /// give back the image indice of the item at the index
        /// </summary>
        /// <param name="_iIndiceItem"></param>
        /// <returns></returns>
        public int GetImageIndice3(int _iIndiceItem)
        {
            if (hashImageList3[_iIndiceItem] == null)
            {
                return -1;
            }
            else
            {
                return (int)hashImageList3[_iIndiceItem];
            }
        }
        /// <summary>
        /// Get the color of the item at the indice _IindiceItem
        /// </summary>
        /// <param name="_iIndiceItem"></param>
        /// <returns></returns>
        public Color GetColor(int _iIndiceItem)
        {
            if (hashColorList[_iIndiceItem] == null)
            {
                return ForeColor;
            }
            else
            {
                // The table stores brushes, so the colour is read back from the brush.
                return ((SolidBrush)hashColorList[_iIndiceItem]).Color;
            }
        }
        /// <summary>
        /// Get the color of the item at the indice _IindiceItem
        /// </summary>
        /// <param name="_iIndiceItem"></param>
        /// <returns></returns>
        public Color GetColorSignal(int _iIndiceItem)
        {
            // Items without a signal colour report ForeColor, but OnDrawItem draws no bar for
            // them.
            if (hashColorSignal[_iIndiceItem] == null)
            {
                return ForeColor;
            }
            else
            {
                return ((SolidBrush)hashColorSignal[_iIndiceItem]).Color;
            }
        }   
        /// <summary>
        /// Edit the item at the indice _IindiceItem
        /// </summary>
        /// <param name="_iIndiceItem"></param>
        /// <param name="_oMyObject"></param>
        public void ItemEdit(int _iIndiceItem, object _oMyObject)
        {
            // ItemRemoveAt drops every attribute of the old item, so the replacement is shown with
            // the control's default font, colour and no image.
            ItemRemoveAt(_iIndiceItem);
            Items.Insert(_iIndiceItem, _oMyObject);
                
        }

        /// <summary>
        /// Add an item at with spécific font
        /// </summary>
        /// <param name="_oMyObject"></param>
        /// <param name="_iIndiceImageList"></param>
        /// <param name="_fFont"></param>
        public void ItemAdd(object _oMyObject, int _iIndiceImageList, Font _fFont, Color _cColor)
        {
            // Items.Count is read before Items.Add, so it is the index the new item will get.
            // Adding an attribute for an index that already has one throws on the duplicate key.
            hashImageList.Add(Items.Count, _iIndiceImageList);
            hashFontList.Add(Items.Count, _fFont);
            hashColorList.Add(Items.Count, new SolidBrush(_cColor));
            Items.Add(_oMyObject);
        }

        /// <summary>
        /// Add an item at with spécific font
        /// </summary>
        /// <param name="_oMyObject"></param>
        /// <param name="_iIndiceImageList"></param>
        /// <param name="_fFont"></param>
        public void ItemAdd(object _oMyObject, Font _fFont)
        {
            hashFontList.Add(Items.Count, _fFont);
            Items.Add(_oMyObject);
        }

        /// <summary>
        /// Add an item at with spécific color
        /// </summary>
        /// <param name="_oMyObject"></param>
        /// <param name="_iIndiceImageList"></param>
        /// <param name="_fFont"></param>
        public void ItemAdd(object _oMyObject, Color _cColor)
        {
            hashColorList.Add(Items.Count, new SolidBrush(_cColor));
            Items.Add(_oMyObject);
        }

        /// <summary>
        /// Add an item at with spécific font and color
        /// </summary>
        /// <param name="_oMyObject"></param>
        /// <param name="_iIndiceImageList"></param>
        /// <param name="_fFont"></param>
        public void ItemAdd(object _oMyObject, Font _fFont, Color _cColor)
        {
            hashFontList.Add(Items.Count, _fFont);
            hashColorList.Add(Items.Count, new SolidBrush(_cColor));
            Items.Add(_oMyObject);
        }

        /// <summary>
        /// Add an item at with spécific image indice and color
        /// </summary>
        /// <param name="_oMyObject"></param>
        /// <param name="_iIndiceImageList"></param>
        /// <param name="_cColor"></param>
        public void ItemAdd(object _oMyObject, int _iIndiceImageList, Color _cColor)
        {
            hashImageList.Add(Items.Count, _iIndiceImageList);
            hashColorList.Add(Items.Count, new SolidBrush(_cColor));
            Items.Add(_oMyObject);
        }

        /// <summary>
        /// Add an item at with spécific image indice and color and 3 image which fit thelast image indice
        /// </summary>
        /// <param name="_oMyObject"></param>
        /// <param name="_iIndiceImageList"></param>
        /// <param name="_cColor"></param>
        /// <param name="_iIndiceImageList1"></param>
        /// <param name="_iIndiceImageList2"></param>
        /// <param name="_iIndiceImageList3"></param>
        public void ItemAdd(object _oMyObject, int _iIndiceImageList, Color _cColor, int _iIndiceImageList1, int _iIndiceImageList2, int _iIndiceImageList3)
        {
            hashImageList.Add(Items.Count, _iIndiceImageList);
            hashImageList1.Add(Items.Count, _iIndiceImageList1);
            hashImageList2.Add(Items.Count, _iIndiceImageList2);
            hashImageList3.Add(Items.Count, _iIndiceImageList3);
            hashColorList.Add(Items.Count, new SolidBrush(_cColor));
            Items.Add(_oMyObject);
        }

        /// <summary>
        /// Add an item at with spécific image indice and color and 3 image which fit thelast image indice
        /// </summary>
        /// <param name="_oMyObject"></param>
        /// <param name="_iIndiceImageList"></param>
        /// <param name="_cColor"></param>
        /// <param name="_iIndiceImageList1"></param>
        /// <param name="_iIndiceImageList2"></param>
        /// <param name="_iIndiceImageList3"></param>
        public void ItemAdd(object _oMyObject, int _iIndiceImageList, Color _cColor, int _iIndiceImageList1, int _iIndiceImageList2, int _iIndiceImageList3, Color _SignalColor)
        {
            hashImageList.Add(Items.Count, _iIndiceImageList);
            hashImageList1.Add(Items.Count, _iIndiceImageList1);
            hashImageList2.Add(Items.Count, _iIndiceImageList2);
            hashImageList3.Add(Items.Count, _iIndiceImageList3);
            hashColorList.Add(Items.Count, new SolidBrush(_cColor));
            hashColorSignal.Add(Items.Count, new SolidBrush(_SignalColor));

            Items.Add(_oMyObject);
        }

        /// <summary>
        /// Add an item at with spécific font
        /// </summary>
        /// <param name="_oMyObject"></param>
        /// <param name="_iIndiceImageList"></param>
        /// <param name="_fFont"></param>
        public void ItemAdd(object _oMyObject, int _iIndiceImageList, Font _fFont)
        {
            hashImageList.Add(Items.Count, _iIndiceImageList);
            hashFontList.Add(Items.Count, _fFont);
            Items.Add(_oMyObject);
        }

        /// <summary>
        /// Add an item at the end of the list with image indice
        /// </summary>
        /// <param name="_oMyObject"></param>
        /// <param name="_iIndiceImageList"></param>
        public void ItemAdd(object _oMyObject, int _iIndiceImageList)
        {
            hashImageList.Add(Items.Count, _iIndiceImageList);
            Items.Add(_oMyObject);
        }

        /// <summary>
        /// Remove the item at the index _iIndiceItem
        /// </summary>
        /// <param name="_iIndiceItem"></param>
        public void ItemRemoveAt(int _iIndiceItem)
        {
            hashImageList.Remove(_iIndiceItem);
            hashImageList1.Remove(_iIndiceItem);
            hashImageList2.Remove(_iIndiceItem);
            hashImageList3.Remove(_iIndiceItem);
            hashFontList.Remove(_iIndiceItem);
            hashColorList.Remove(_iIndiceItem);
            hashColorSignal.Remove(_iIndiceItem);

            // The remove calls above must come first, or the removed item's entry would survive in
            // the rebuilt table under the same key.
            HashTableUpdateRemove(ref hashImageList, _iIndiceItem);
            HashTableUpdateRemove(ref hashImageList1, _iIndiceItem);
            HashTableUpdateRemove(ref hashImageList2, _iIndiceItem);
            HashTableUpdateRemove(ref hashImageList3, _iIndiceItem);
            HashTableUpdateRemove(ref hashFontList, _iIndiceItem);
            HashTableUpdateRemove(ref hashColorList, _iIndiceItem);
            HashTableUpdateRemove(ref hashColorSignal, _iIndiceItem);
            
            // Items.RemoveAt must stay last, because HashTableUpdateRemove scans up to Items.Count
            // and needs the old count to reach the last key.
            Items.RemoveAt(_iIndiceItem);
        }

        /// <summary>
        /// Update au des new index suite à la suppression d'un item
        /// </summary>
        /// <param name="_hash"></param>
        /// <param name="_iIndiceItem"></param>
        private void HashTableUpdateRemove(ref Hashtable _hash, int _iIndiceItem)
        {
            Hashtable hashTable = new Hashtable();
            // Each table is rebuilt with keys shifted down by one above the removed index.
            // Example: keys 0, 2, 5 with index 2 removed become 0 and 4. The scan runs over
            // Items.Count, which still counts the removed item because Items.RemoveAt runs
            // afterwards.
            for (int i = 0; i < Items.Count; i++)
            {
                if (_hash[i] != null)
                {
                    if (i > _iIndiceItem)
                    {
                        hashTable.Add(i - 1, _hash[i]);
                    }
                    else
                    {
                        hashTable.Add(i, _hash[i]);
                    }
                }

            }
            _hash = hashTable;
        }
        /// <summary>
        /// Insert an item with specified color and image indice and font
        /// </summary>
        /// <param name="_iIndiceItem"></param>
        /// <param name="_oMyObject"></param>
        /// <param name="_iIndiceImageList"></param>
        /// <param name="_fFont"></param>
        /// <param name="_cColor"></param>
        public void ItemInsertAt(int _iIndiceItem, object _oMyObject, int _iIndiceImageList, Font _fFont, Color _cColor)
        {
            ShiftStatusTables(_iIndiceItem);
            HashTableUpdateInsert(ref hashImageList, _iIndiceItem);
            HashTableUpdateInsert(ref hashFontList, _iIndiceItem);
            HashTableUpdateInsert(ref hashColorList, _iIndiceItem);

            // The new entries are added after the shift has freed this key; adding them first
            // would make Hashtable.Add throw on the duplicate key.
            hashImageList.Add(_iIndiceItem, _iIndiceImageList);
            hashFontList.Add(_iIndiceItem, _fFont);
            hashColorList.Add(_iIndiceItem, new SolidBrush(_cColor));

            Items.Insert(_iIndiceItem, _oMyObject);
        }

        /// <summary>
        /// Insert an item with specified color and image indice and font
        /// </summary>
        /// <param name="_iIndiceItem"></param>
        /// <param name="_oMyObject"></param>
        /// <param name="_iIndiceImageList"></param>
        /// <param name="_fFont"></param>
        /// <param name="_cColor"></param>
        public void ItemInsertAt(int _iIndiceItem, object _oMyObject, int _iIndiceImageList, Font _fFont, Color _cColor,int _iIndiceImageList1,int _iIndiceImageList2, int _iIndiceImageList3,Color _SignalColor)
        {
            HashTableUpdateInsert(ref hashImageList, _iIndiceItem);
            HashTableUpdateInsert(ref hashImageList1, _iIndiceItem);
            HashTableUpdateInsert(ref hashImageList2, _iIndiceItem);
            HashTableUpdateInsert(ref hashImageList3, _iIndiceItem);
            HashTableUpdateInsert(ref hashFontList, _iIndiceItem);
            HashTableUpdateInsert(ref hashColorList, _iIndiceItem);
            HashTableUpdateInsert(ref hashColorSignal, _iIndiceItem);
            hashImageList.Add(_iIndiceItem, _iIndiceImageList);
            hashImageList1.Add(_iIndiceItem, _iIndiceImageList1);
            hashImageList2.Add(_iIndiceItem, _iIndiceImageList2);
            hashImageList3.Add(_iIndiceItem, _iIndiceImageList3);
            hashFontList.Add(_iIndiceItem, _fFont);
            hashColorList.Add(_iIndiceItem, new SolidBrush(_cColor));
            hashColorSignal.Add(_iIndiceItem, new SolidBrush(_SignalColor));
            
            Items.Insert(_iIndiceItem, _oMyObject);
        }

        /// <summary>
        /// Insert an item with specified font
        /// </summary>
        /// <param name="_iIndiceItem"></param>
        /// <param name="_oMyObject"></param>
        /// <param name="_iIndiceImageList"></param>
        /// <param name="_fFont"></param>
        public void ItemInsertAt(int _iIndiceItem, object _oMyObject, int _iIndiceImageList, Font _fFont)
        {
            // All seven tables are shifted here, so status icon and signal entries move with
            // their items after this insert.
            ShiftStatusTables(_iIndiceItem);
            HashTableUpdateInsert(ref hashImageList, _iIndiceItem);
            HashTableUpdateInsert(ref hashFontList, _iIndiceItem);
            HashTableUpdateInsert(ref hashColorList, _iIndiceItem);

            hashImageList.Add(_iIndiceItem, _iIndiceImageList);
            hashFontList.Add(_iIndiceItem, _fFont);

            Items.Insert(_iIndiceItem, _oMyObject);
        }

        /// <summary>
        /// Insert an item with specified image indice
        /// </summary>
        /// <param name="_iIndiceItem"></param>
        /// <param name="_oMyObject"></param>
        /// <param name="_iIndiceImageList"></param>
        public void ItemInsertAt(int _iIndiceItem, object _oMyObject, int _iIndiceImageList)
        {
            ShiftStatusTables(_iIndiceItem);
            HashTableUpdateInsert(ref hashImageList, _iIndiceItem);
            HashTableUpdateInsert(ref hashFontList, _iIndiceItem);
            HashTableUpdateInsert(ref hashColorList, _iIndiceItem);

            hashImageList.Add(_iIndiceItem, _iIndiceImageList);

            Items.Insert(_iIndiceItem, _oMyObject);
        }

        /// <summary>
        /// Insert an item with specified font and color
        /// </summary>
        /// <param name="_iIndiceItem"></param>
        /// <param name="_oMyObject"></param>
        /// <param name="_fFont"></param>
        /// <param name="_cColor"></param>
        public void ItemInsertAt(int _iIndiceItem, object _oMyObject, Font _fFont, Color _cColor)
        {
            ShiftStatusTables(_iIndiceItem);
            HashTableUpdateInsert(ref hashImageList, _iIndiceItem);
            HashTableUpdateInsert(ref hashFontList, _iIndiceItem);
            HashTableUpdateInsert(ref hashColorList, _iIndiceItem);

            hashFontList.Add(_iIndiceItem, _fFont);
            hashColorList.Add(_iIndiceItem, new SolidBrush(_cColor));

            Items.Insert(_iIndiceItem, _oMyObject);
        }

        /// <summary>
        /// Insert an item with specified font
        /// </summary>
        /// <param name="_iIndiceItem"></param>
        /// <param name="_oMyObject"></param>
        /// <param name="_iIndiceImageList"></param>
        /// <param name="_fFont"></param>
        public void ItemInsertAt(int _iIndiceItem, object _oMyObject, Font _fFont)
        {
            ShiftStatusTables(_iIndiceItem);
            HashTableUpdateInsert(ref hashImageList, _iIndiceItem);
            HashTableUpdateInsert(ref hashFontList, _iIndiceItem);
            HashTableUpdateInsert(ref hashColorList, _iIndiceItem);

            hashFontList.Add(_iIndiceItem, _fFont);

            Items.Insert(_iIndiceItem, _oMyObject);
        }

        /// <summary>
        /// Insert an item with specified image indice and color
        /// </summary>
        /// <param name="_iIndiceItem"></param>
        /// <param name="_oMyObject"></param>
        /// <param name="_iIndiceImageList"></param>
        /// <param name="_cColor"></param>
        public void ItemInsertAt(int _iIndiceItem, object _oMyObject, int _iIndiceImageList, Color _cColor)
        {
            ShiftStatusTables(_iIndiceItem);
            HashTableUpdateInsert(ref hashImageList, _iIndiceItem);
            HashTableUpdateInsert(ref hashFontList, _iIndiceItem);
            HashTableUpdateInsert(ref hashColorList, _iIndiceItem);

            hashImageList.Add(_iIndiceItem, _iIndiceImageList);
            hashColorList.Add(_iIndiceItem, new SolidBrush(_cColor));

            Items.Insert(_iIndiceItem, _oMyObject);
        }

        /// <summary>
        /// Insert an item with specified color
        /// </summary>
        /// <param name="_iIndiceItem"></param>
        /// <param name="_oMyObject"></param>
        /// <param name="_cColor"></param>
        public void ItemInsertAt(int _iIndiceItem, object _oMyObject, Color _cColor)
        {
            ShiftStatusTables(_iIndiceItem);
            HashTableUpdateInsert(ref hashImageList, _iIndiceItem);
            HashTableUpdateInsert(ref hashFontList, _iIndiceItem);
            HashTableUpdateInsert(ref hashColorList, _iIndiceItem);

            hashColorList.Add(_iIndiceItem, new SolidBrush(_cColor));

            Items.Insert(_iIndiceItem, _oMyObject);
        }

        private void ShiftStatusTables(int _iIndiceItem)
        {
            HashTableUpdateInsert(ref hashImageList1, _iIndiceItem);
            HashTableUpdateInsert(ref hashImageList2, _iIndiceItem);
            HashTableUpdateInsert(ref hashImageList3, _iIndiceItem);
            HashTableUpdateInsert(ref hashColorSignal, _iIndiceItem);
        }

        /// <summary>
        /// Update au des new index suite à l'insertion d'un item
        /// </summary>
        /// <param name="_hash"></param>
        /// <param name="_iIndiceItem"></param>
        private void HashTableUpdateInsert(ref Hashtable _hash, int _iIndiceItem)
        {
            Hashtable hashTable = new Hashtable();
            // Keys at or above the insert index move up by one. Example: keys 1 and 3 with an
            // insert at 3 become 1 and 4. This runs before Items.Insert, so Items.Count is still
            // the old count and every existing key is reached.
            for (int i = 0; i < Items.Count; i++)
            {
                if (_hash[i] != null)
                {

                    if (i >= _iIndiceItem)
                    {
                        hashTable.Add(i + 1, _hash[i]);
                    }
                    else
                    {
                        hashTable.Add(i, _hash[i]);
                    }
                }

            }
            _hash = hashTable;
        }

        /// <summary>
        /// Set, update or remove the image of the item
        /// </summary>
        /// <param name="_iIndiceItem"></param>
        /// <param name="_iIndiceImage"></param>
        public void ItemImage(int _iIndiceItem, int _iIndiceImage)
        {
            // A value of -1 removes the image and null means "no entry", so both read back as -1
            // from GetImageIndice.
            if (hashImageList[_iIndiceItem] == null)
            {
               
               if(_iIndiceImage == -1)
                   return;
               
               hashImageList.Add(_iIndiceItem, _iIndiceImage);
            }
            else if (_iIndiceImage == -1)
            {
                hashImageList.Remove(_iIndiceItem);
            }
            else
            {
                hashImageList[_iIndiceItem] = _iIndiceImage;
            }

            RefreshItem(_iIndiceItem);
            
        }

        /// <summary>
        /// Set, update or remove the font of the item
        /// </summary>
        /// <param name="_iIndiceItem"></param>
        /// <param name="_fFont"></param>
        public void ItemFont(int _iIndiceItem, Font _fFont)
        {
            if (hashFontList[_iIndiceItem] == null)
            {

                if (_fFont == null)
                    return;

                hashFontList.Add(_iIndiceItem, _fFont);
            }
            else if (_fFont == null)
            {
                hashFontList.Remove(_iIndiceItem);
            }
            else
            {
                hashFontList[_iIndiceItem] = _fFont;
            }

            RefreshItem(_iIndiceItem);

        }

        /// <summary>
        /// Set, update or remove the color of the item
        /// </summary>
        /// <param name="_iIndiceItem"></param>
        /// <param name="_cColor"></param>
        public void ItemColor(int _iIndiceItem, Color _cColor)
        {
            if (hashColorList[_iIndiceItem] == null)
            {

                // Color.Empty is the value that removes the entry; the item then falls back to
                // ForeColor.
                if (_cColor == System.Drawing.Color.Empty)
                    return;

                hashColorList.Add(_iIndiceItem, new SolidBrush(_cColor));
            }
            else if (_cColor == System.Drawing.Color.Empty)
            {
                hashColorList.Remove(_iIndiceItem);
            }
            else
            {
                // A new brush is stored each time rather than changing the old one.
                hashColorList[_iIndiceItem] = new SolidBrush(_cColor);
            }

            RefreshItem(_iIndiceItem);

        }
        /// <summary>
        /// suppress the item selected
        /// </summary>
        public void ClearSelected()
        {
            // When nothing is selected SelectedIndex is -1, and nothing is removed.
            if (SelectedIndex == -1)
                return;
            ItemRemoveAt(SelectedIndex);
        }

        /// <summary>
        /// Remove all items and their attributes
        /// </summary>
        public void ItemsClear()
        {
            // Every attribute table is cleared as well as the items, so a later ItemAdd can reuse
            // index 0 without a duplicate key.
            Items.Clear();
            hashColorList.Clear();
            hashFontList.Clear();
            hashImageList.Clear();
            hashImageList1.Clear();
            hashImageList2.Clear();
            hashImageList3.Clear();
            hashColorSignal.Clear();
        }
        #region Control method override

        /// <summary>
        /// Detect the forecolor change for the draw brush
        /// </summary>
        /// <param name="e"></param>
        protected override  void OnForeColorChanged(EventArgs e)
        {           
            sbText.Color = ForeColor;
            base.OnForeColorChanged(e);
        }        

        /// <summary>
        /// Calculate the item dimensions
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            // MeasureItem can be raised with no items, for example in the designer, where
            // Items[e.Index] would fail.
            if (DesignMode || Items.Count == 0)
            {
                base.OnMeasureItem(e);
                return;
            }

            Font _fFont;
            // If a font is specified, use it; 
            if (hashFontList[e.Index] == null)
            { _fFont = Font; }
            else
            { _fFont = (System.Drawing.Font)hashFontList[e.Index]; }

            // Row height is one line height times the number of wrapped lines. Example: width 400
            // on a 215 pixel client area gives Floor(400 / 200) + 1 = 3 lines. The 15 pixels held
            // back match the width taken off the text rectangle in OnDrawItem.
            SizeF sz = e.Graphics.MeasureString(Items[e.Index].ToString(), _fFont);

            // If the item has an image associated, add an extra space for it
            if (hashImageList[e.Index] != null)
            {
                // The image width is counted before wrapping, because the text starts to the right
                // of the image.
                sz.Width += imageList.ImageSize.Width + 1;
            }

            e.ItemHeight = Math.Max(e.ItemHeight, (int)(sz.Height)
                *( (int)Math.Floor(sz.Width / (ClientSize.Width - 15)) +1 ));

            // Update height depending on image associated with the item
            if (hashImageList[e.Index] != null)
            {
                // The row is also kept at least one pixel taller than the image.
                e.ItemHeight = Math.Max(e.ItemHeight, imageList.ImageSize.Height + 1);
            }

            base.OnMeasureItem(e);
        }

        /// <summary>
        /// Draw the item
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {           
            if (DesignMode && Items.Count == 0)
            {
                base.OnDrawItem(e);
                return;
            }
            e.DrawBackground(); // To draw the background
            e.DrawFocusRectangle();
                       
            SolidBrush brushColor;
            Font _fFont;
            Rectangle rc = e.Bounds;
            // The text area is 15 pixels narrower than the row; this is the same margin used in
            // OnMeasureItem.
            rc.Width -= 15;

            // DrawItem can be raised with index -1 when the list is empty, and then only the
            // background and focus rectangle are drawn.
            if (e.Index != -1)
            {
                
                // If the item is selected draw background in highlight color
                if (GetSelected(e.Index))
                {
                    brushColor = sbTextSelected;
                }
                else
                {
                    // else If color is specified use it
                    if (hashColorList[e.Index] != null)
                    {
                        brushColor = (SolidBrush)hashColorList[e.Index];
                    }
                    else
                    {
                        brushColor = sbText;
                    }
                }
                // If a font is specified, use it; 
                if (hashFontList[e.Index] != null)
                {
                    _fFont = (System.Drawing.Font)hashFontList[e.Index];
                }
                else
                {
                    _fFont = Font;
                }
                // If image is specifier draw the image and dispatch the text
                try
                {
                    if (hashImageList[e.Index] != null)
                    {
                        // rc.X is set to the image width plus one, not the row's X. The status
                        // icons and signal bar use this value as a step counted from the right
                        // edge.
                        rc.X = imageList.ImageSize.Width + 1;

                        imageList.Draw(e.Graphics, e.Bounds.X, e.Bounds.Y, (int)hashImageList[e.Index]);
                       
                        e.Graphics.DrawString(Items[e.Index].ToString(), _fFont, brushColor, rc);

                        if (hashColorSignal[e.Index] != null)
                        {
                            Pen p = new Pen((System.Drawing.SolidBrush)hashColorSignal[e.Index],6);
                            // The signal bar sits four image steps in from the right edge, past
                            // the three status icons. It is 6 pixels thick, drawn 8 pixels below
                            // the row top and about 20 pixels long.
                            e.Graphics.DrawLine(p, Width - (4*rc.X) -15, e.Bounds.Y+8, Width - (4 * rc.X) +5 , e.Bounds.Y + 8); 
                        }
                        // A stored value of -1 means "no icon" for this slot.
                        if (hashImageList1[e.Index] != null && (int)hashImageList1[e.Index] != -1)
                        {
                            imageList.Draw(e.Graphics, Width - rc.X -5 , e.Bounds.Y, (int)hashImageList1[e.Index]);
                        }
                        if (hashImageList2[e.Index] != null && (int)hashImageList2[e.Index] != -1)
                        {
                            imageList.Draw(e.Graphics, Width - (2 * rc.X) - 5, e.Bounds.Y, (int)hashImageList2[e.Index]);
                        }
                        if (hashImageList3[e.Index] != null && (int)hashImageList3[e.Index] != -1)
                        {
                            imageList.Draw(e.Graphics, Width - (3 * rc.X) -5 , e.Bounds.Y, (int)hashImageList3[e.Index]);
                        }
                        
                    }
                    else
                    {
                        e.Graphics.DrawString(Items[e.Index].ToString(), _fFont,brushColor, e.Bounds);
                    }
                }
                catch
                { }
            }

            base.OnDrawItem(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // The whole list is redrawn because the right-aligned icons and the wrapped heights
            // depend on the control width.
            Invalidate();
            base.OnSizeChanged(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
           
            base.OnSelectedIndexChanged(e);
            // A full repaint keeps the selected and unselected text brushes in step across the
            // rows.
            Invalidate();

        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            
            Invalidate();
            base.OnMouseUp(e);
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }        
        #endregion
    }
}
