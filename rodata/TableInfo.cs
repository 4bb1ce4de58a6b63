/*
 * Holds the description of one table: its address, size, height and width, full name, a
 * GuiTreePosition, the two strings IVarX and IVarY, a precision and a two-dimensional float grid.
 * The constructor fills every field except the grid, so Data stays null until a caller assigns it.
 * Each field is protected and exposed through a plain read-write property with no checks.
 */
using System;

namespace rodata
{
    public class TableInfo
    {
        // Indirizzo, Dimensione, Altezza, Larghezza, Nome Completo, Struttura

        protected int _address;
        protected int _size;
        protected int _height;
        protected int _width;
        protected String _fullName;
        protected GuiTreePosition _tree;
        protected String _ivarx;
        protected String _ivary;
        protected int _precision;
        /// <summary>
        /// The constructor does not set this field, and nothing here compares its dimensions with
        /// Height or Width.
        /// </summary>
        protected float[,] _data;

        public int Address
        { 
            get { return _address; }
            set { _address = value; }
        }

        public int Size
        {
            get { return _size; }
            set { _size = value; }
        }

        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public String FullName
        {
            get { return _fullName; }
            set { _fullName = value; }
        }

        public GuiTreePosition Tree
        {
            get { return _tree; }
            set { _tree = value; }
        }

        public String IVarX
        {
            get { return _ivarx; }
            set { _ivarx = value; }
        }

        public String IVarY
        {
            get { return _ivary; }
            set { _ivary = value; }
        }

        public int Precision
        {
            get { return _precision; }
            set { _precision = value; }
        }

        public float[,] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// Stores each argument unchanged in its matching field, with no validation, so zero,
        /// negative or null values are kept as given.
        /// </summary>
        public TableInfo(int address, int size, int height, int width, String fullName, GuiTreePosition tree, String iVarX, String iVarY, int precision )
        {
            _address = address;
            _size = size;
            _height = height;
            _width = width;
            _fullName = fullName;
            _tree = tree;
            _ivarx = iVarX;
            _ivary = iVarY;
            _precision = precision;
        }

    }
}
