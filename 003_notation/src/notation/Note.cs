/*
 * Draws a one-line score editor on a scrollable panel: five staff-line panels, a red insertion
 * cursor (panel7) and a sky-blue selection marker (panel8), with each note or rest shown as a
 * picture control placed by pixel row. Notes go into numbered slots starting at 1.
 * Insert_Note_After and Insert_Rest fill slot current and advance the cursor by lenght pixels,
 * while Insert, Replace_Rest and Replace_Cent rewrite the selected slot control_no. Every picture,
 * ledger line, accidental, dot and label is named with a prefix plus its slot number, and later
 * edits find and dispose it in ScorePanel.Controls by that name. Clicking a picture selects its
 * slot and pushes its cent and pitch data to the parent, which must be a Form3.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Sanford.Multimedia;
using Sanford.Multimedia.Midi;



namespace notation
{
    public partial class Note : UserControl
    {
        
       /// <summary>
       /// Index of the next free slot. The constructor starts it at 1, so slot 0 of every per-slot
       /// array stays unused and control_no 0 can mean that no slot is selected.
       /// </summary>
       public int current
        {
            get { return Current;}
            set { Current=value;}

        }
      
       /// <summary>
       /// Left X of the staff lines in pixels; together with end it bounds the width that
       /// Insert_Note_After and Insert_Rest check before placing a slot.
       /// </summary>
       public int begin
       {
            get { return Begin; }
            set { Begin=value;}       
       }
       /// <summary>
       /// Right X of the staff; it grows by 700 each time the next slot would pass it.
       /// </summary>
       public int end
       {
           get { return End; }
           set { End=value; }
       }
      
       /// <summary>
       /// Horizontal pixels per slot; the cursor, the selection marker in Delete and the width
       /// check all step by this amount.
       /// </summary>
       public int lenght
       {
           get { return Lenght;}
           set { Lenght = value; }
       }
       /// <summary>
       /// Capacity of the per-slot arrays; inserts stop once current reaches it, so slots 1 to
       /// ArrayLenght-1 are usable.
       /// </summary>
       public int ArrayLenght
       {
           get { return arrayLenght; }
           set { arrayLenght = value; }
       }
      
       /// <summary>
       /// Selected slot that Insert, Replace_Rest, Replace_Cent, RemoveLine and RemoveDot act on;
       /// Next, Back, Delete and Note_Click move it.
       /// </summary>
       public int control_no
       {
           get { return Control_no; }
           set { Control_no = value; }
       }
       /// <summary>
       /// Maps a pitch number from 48 to 90 to the pixel Y of the note picture's top edge. Each
       /// natural step moves 7 pixels, and a raised step shares the row of the step below, e.g. 60
       /// and 61 both give 131. The picture's centre sits 7 pixels lower, so 64 at 117 centres on
       /// the bottom staff line at 124.
       /// </summary>
       public Dictionary<int, int> note_position;
       /// <summary>
       /// Maps the integer value of a Note_Duration to the pixel Y of its rest picture; a value
       /// without a key makes Insert_Rest and Replace_Rest throw KeyNotFoundException.
       /// </summary>
       public Dictionary<int, int> Rest_Duration;
       private int Current;
       private int Begin;
       private int End;
       private int Lenght;
       private int arrayLenght;
       /// <summary>
       /// Name of the note or rest picture in each slot (n or r plus the slot number), used to find
       /// that control in ScorePanel.Controls.
       /// </summary>
       public string[] control_name;      
       /// <summary>
       /// Name of each slot's accidental picture, or an empty string when it has none; Insert and
       /// Delete test for the empty string before disposing.
       /// </summary>
       public string[] symbol;
       /// <summary>
       /// Per-slot note data, all sized to ArrayLenght; Note_Click reads Acent and Anote_no for the
       /// clicked slot.
       /// </summary>
       public int[] Anote_duration_division; 
       public int[] Anote_no;
       public Note_Duration[] Anote_duration;
       public Sore_Koron[] Asori_koron;
       public Dot[] Adot;
       public int[] Acent;
       /// <summary>
       /// Name of each slot's cent label or an empty string; slots filled by Insert_Rest are never
       /// assigned here and stay null.
       /// </summary>
       public string[] cent_name;
       
       /// <summary>
       /// Row threshold in Find_Note_Picture between the _up and _down picture sets.
       /// </summary>
       private  int height_limit; 
       /// <summary>
       /// Set by Find_Note_Picture and read by its caller right afterwards to shift the picture up.
       /// It must be read only after that call, and durations the method doesn't list leave it at
       /// its previous value.
       /// </summary>
       private bool is_down;
       private int Control_no; 
       /// <summary>
       /// Fixed Y at which cent labels are drawn, below the lowest note row of 180.
       /// </summary>
       private int max_height;
      

       /// <summary>
       /// Fills the row tables, builds the designer controls, then sets the staff bounds: begin 27
       /// and end 727 match the staff lines' X of 27 and width of 700 from InitializeComponent.
       /// </summary>
       public Note()
        {
	        Rest_Duration = new Dictionary<int, int>();
		    note_position = new Dictionary<int,int>();
	        note_position.Add(48,180);
	        note_position.Add(49,180);
	        note_position.Add(50,173);
	        note_position.Add(51,173);
	        note_position.Add(52,166);
		    note_position.Add(53,159);
		    note_position.Add(54,159);
		    note_position.Add(55,152);
		    note_position.Add(56,152);
		    note_position.Add(57,145);
		    note_position.Add(58,145);
		    note_position.Add(59,138);
		    note_position.Add(60,131);
		    note_position.Add(61,131);
		    note_position.Add(62,124);
		    note_position.Add(63,124);
		    note_position.Add(64,117);
		    note_position.Add(65,110);
		    note_position.Add(66,110);
		    note_position.Add(67,103);
		    note_position.Add(68,103);
		    note_position.Add(69,96);
		    note_position.Add(70,96);
		    note_position.Add(71,89);
		    note_position.Add(72,82);
		    note_position.Add(73,82);
		    note_position.Add(74,75);
		    note_position.Add(75,75);
		    note_position.Add(76,68);
                    note_position.Add(77,61);
		    note_position.Add(78,61);
		    note_position.Add(79,54);
		    note_position.Add(80,54);
		    note_position.Add(81,47);
		    note_position.Add(82,47);
		    note_position.Add(83,40);
		    note_position.Add(84,33);
		    note_position.Add(85,33);
		    note_position.Add(86,26);
		    note_position.Add(87,26);
		    note_position.Add(88,19);
		    note_position.Add(89,12);
		    note_position.Add(90,12);
		   
		    Rest_Duration.Add(64,82);
	        Rest_Duration.Add(32,89);
	        Rest_Duration.Add(16,71);
	        Rest_Duration.Add(8,82);
	        Rest_Duration.Add(4,82);
	        Rest_Duration.Add(2,76);
	        Rest_Duration.Add(1,70);
	        
		    InitializeComponent();
		    begin=27; 
		    current=1;
		    end=727;
		    lenght=65;
		    height_limit=82;
		    is_down=false;
                    // ArrayLenght has to be set before the arrays below are allocated with it.
                    this.ArrayLenght = 100; 
                    control_name = new string[ArrayLenght];
            symbol= new string[ArrayLenght];
            cent_name = new string[ArrayLenght];
		    max_height=200;

                    this.Acent = new int[ArrayLenght];
                    this.Anote_duration = new Note_Duration[ArrayLenght];
                    this.Anote_duration_division = new int[ArrayLenght];
                    this.Asori_koron = new Sore_Koron[ArrayLenght];
                    this.Anote_no = new int[ArrayLenght];
                    this.Adot = new Dot[ArrayLenght];
	       }
 
	 
	   /// <summary>
	   /// Appends at the cursor panel7 and advances it by lenght. Nothing is added once current
	   /// reaches ArrayLenght, the size of the slot arrays.
	   /// </summary>
	   public  void Insert_Note_After(int row,Note_Duration duration,Sore_Koron sore_koron_diez_bemol,Dot dot,int cent)
	   {
		   if(current < ArrayLenght)
              {
		   // Widens the staff when the slot after this one would end past end. With lenght 65 and
		   // begin 27, current 10 gives 11*65+27 = 742 > 727, so the five lines grow to 1400
		   // pixels and end becomes 1427; ScorePanel's AutoScroll lets the wider staff scroll.
		   if((current+1)*lenght + begin > end)
		     {
                                    panel2.Width = panel2.Width + 700;
                                      panel3.Width = panel3.Width + 700;
                                      panel4.Width = panel4.Width + 700;
                                      panel5.Width = panel5.Width + 700;
                                      panel6.Width = panel6.Width + 700;
		      end=end+700;
		   }
		   
		   
		   // position.X is the cursor's X and position.Y is the raw row in pixels, so row should
		   // be one of the note_position values for ledger lines to be drawn.
		   Point position = Find_Note_Position(row,sore_koron_diez_bemol);
		   
		   // Ledger lines are named with current, which still holds this slot's number at this
		   // point.
		   Initial_lines(position); 
		   
		   //sore-korion eklemek
		   if(sore_koron_diez_bemol!=Sore_Koron.nothing)
		   {
			   DrawingArea pic_sore_koron = new DrawingArea();
			   switch(sore_koron_diez_bemol)
			   {

                   case Sore_Koron.sore:
                       pic_sore_koron = new DrawingArea(notation.Properties.Resources.s1);
                       break;
                       case Sore_Koron.koron:
					pic_sore_koron=new DrawingArea(notation.Properties.Resources.koron1); 
					break;
				    case Sore_Koron.diez:
					pic_sore_koron=new DrawingArea(notation.Properties.Resources.diez);
					break;
				    case Sore_Koron.bemol:
					pic_sore_koron=new DrawingArea(notation.Properties.Resources.bemol);
					break;
				    default:
					break;
			    }		 
                // The accidental sits 12 pixels left of and 5 pixels above the note's position.
                Point pic_loc = new Point(position.X - 12, position.Y - 5);
                pic_sore_koron.Name = "s" + current.ToString();
                symbol[current] = pic_sore_koron.Name;
                pic_sore_koron.Location = pic_loc;
                pic_sore_koron.pos = current;
                ScorePanel.Controls.Add(pic_sore_koron);
                pic_sore_koron.BringToFront();
            }
            else
                symbol[current] = "";
		   //note tipini ekleme
		   if(dot!=Dot.nothing)
		   {
		    DrawingArea pic_dot = new DrawingArea();
		    switch(dot)
		    {
			  case Dot.One_Dot:
				pic_dot=new DrawingArea(notation.Properties.Resources.dot); 
				break;
			    case Dot.Two_Dot:
				pic_dot=new DrawingArea(notation.Properties.Resources.dot2);
				break;
			    default:
				break;
		   }		 
		    // The dot goes 23 pixels right of and 3 pixels below the note's position. Its name is
		    // not stored, because RemoveDot rebuilds it from the slot number.
		    Point pic_loc = new Point(position.X+23,position.Y+3);
		    pic_dot.Name = "dot" + current.ToString(); 
		    pic_dot.Location = pic_loc;
            pic_dot.pos = current;
            ScorePanel.Controls.Add(pic_dot);
		    pic_dot.BringToFront();
		}
		    DrawingArea pic_note = Find_Note_Picture(duration,position.Y);
		    // For the _down pictures the top is moved up so the picture's bottom edge lands 14
		    // pixels below row; a 40-pixel picture at row 117 would be placed at Y 91.
		    if(is_down)position.Y=position.Y-pic_note.Height+14;
		    pic_note.Location = position;
		    pic_note.pos = current;
		    pic_note.Name = "n"+current.ToString();
		    control_name[current]=pic_note.Name;
            // Clicking the picture selects this slot through Note_Click, which reads pos.
            pic_note.Click += new EventHandler(this.Note_Click);
		    ScorePanel.Controls.Add(pic_note);
		    pic_note.BringToFront();
		    // Insert_Cent and Insert_Number both name their labels with current and place them at
		    // the cursor's X, so they must run before current and panel7 advance.
		    Insert_Cent(cent);
		       Insert_Number(); 
		   current=current+1;
		   // The cursor moves one slot right, e.g. from X 97 to 162 after the first insert.
		   Point cursor_location = panel7.Location;
		       cursor_location.X = cursor_location.X + lenght;
		   panel7.Location = cursor_location;
      }
      }
	 
	  /// <summary>
	  /// Returns the cursor's X with row as Y; the accidental argument takes no part in the result.
	  /// </summary>
	  public Point Find_Note_Position(int row,Sore_Koron diez_bemol)
	    {
		Point position = new Point();
		position.X = panel7.Location.X;
		position.Y=row;
		return position;
	   }
	

         

	    /// <summary>
	    /// Adds the short ledger lines that a note outside the staff needs, each 30 pixels wide and
	    /// starting 5 pixels left of the note. Each line sits 7 pixels below the row of the note it
	    /// passes through, e.g. Aline3 at 47+7 = 54, one 14-pixel step above the top staff line at
	    /// 68. Lines are named with current so that RemoveLine can find them.
	    /// </summary>
	    public void Initial_lines(Point position)
	    {
		    Panel Aline3 = new Panel();
		    Panel Cline4 = new Panel();
		    Panel Eline4 = new Panel();
		    Panel Cline2 = new Panel();
		    Panel Aline1 = new Panel();
		    Panel Fline1 = new Panel();
		    Panel Dline1 = new Panel();
		    Aline3.Size = new Size(30,1);
		    Cline4.Size = new Size(30,1);
		    Eline4.Size = new Size(30,1);
		    Cline2.Size = new Size(30,1);
		    Aline1.Size = new Size(30,1);
		    Fline1.Size = new Size(30,1);
		    Dline1.Size = new Size(30,1);
		    Aline3.Location = new Point(position.X-5,note_position[81]+7);
		    Aline1.Location = new Point(position.X-5,note_position[57]+7);
		    Cline2.Location = new Point(position.X-5,note_position[60]+7);
		    Cline4.Location = new Point(position.X-5,note_position[84]+7);
		    Dline1.Location = new Point(position.X-5,note_position[50]+7);
		    Eline4.Location = new Point(position.X-5,note_position[88]+7);
		    Fline1.Location = new Point(position.X-5,note_position[53]+7);
		    Fline1.BackColor = Color.Black;
		    Eline4.BackColor = Color.Black;
		    Dline1.BackColor = Color.Black;
		    Cline4.BackColor = Color.Black;
		    Cline2.BackColor = Color.Black;
		    Aline1.BackColor = Color.Black;
		    Aline3.BackColor = Color.Black;
		    Aline1.Name = "A1"+current.ToString();
		    Aline3.Name = "A3"+current.ToString();
		    Cline2.Name = "C2"+current.ToString();
		    Cline4.Name = "C4"+current.ToString();
		    Dline1.Name = "D1"+current.ToString();
		    Eline4.Name = "E4"+current.ToString();
		    Fline1.Name = "F1"+current.ToString();

		    // Equality tests on the row: rows 47 and 40 (notes 81 and 83, and the raised steps
		    // sharing their rows) get one line above the staff, and each higher group below adds
		    // the next line up.
		    if(position.Y == note_position[81] || position.Y == note_position[83])  
		    ScorePanel.Controls.Add(Aline3); 
		   
		   if(position.Y == note_position[84] || position.Y == note_position[86])  {
		    ScorePanel.Controls.Add(Aline3);
		    ScorePanel.Controls.Add(Cline4);
		   }
		   if(position.Y == note_position[88]||position.Y == note_position[89]) {
		    ScorePanel.Controls.Add(Aline3);
		    ScorePanel.Controls.Add(Cline4);
		    ScorePanel.Controls.Add(Eline4);
		   }
		   // Below the staff the same pattern runs downward: rows 131 and 138 get Cline2 at 138,
		   // and each lower group adds Aline1, Fline1 and Dline1 in turn. A row outside these
		   // groups, such as one inside the staff, gets no line.
		   if(position.Y == note_position[60] ||position.Y == note_position[59] ) 
		    ScorePanel.Controls.Add(Cline2);
		    if(position.Y == note_position[57] || position.Y == note_position[55] ){
		      ScorePanel.Controls.Add(Cline2);
		      ScorePanel.Controls.Add(Aline1);
		    }
		   if(position.Y == note_position[53] || position.Y == note_position[52]){
		      ScorePanel.Controls.Add(Cline2);
		      ScorePanel.Controls.Add(Aline1);
		      ScorePanel.Controls.Add(Fline1);
		   }
		   if(position.Y == note_position[48] || position.Y == note_position[50]){
		      ScorePanel.Controls.Add(Cline2);
		      ScorePanel.Controls.Add(Aline1);
		      ScorePanel.Controls.Add(Fline1);
		      ScorePanel.Controls.Add(Dline1);
		   }
	    }
	    /// <summary>
	    /// Same layout as Initial_lines, but the lines are named with control_no so they belong to
	    /// the selected slot that Insert is rewriting.
	    /// </summary>
	    public void Initial_lines2(Point position)
	    {
		    Panel Aline3 = new Panel();
		    Panel Cline4 = new Panel();
		    Panel Eline4 = new Panel();
		    Panel Cline2 = new Panel();
		    Panel Aline1 = new Panel();
		    Panel Fline1 = new Panel();
		    Panel Dline1 = new Panel();
		    Aline3.Size = new Size(30,1);
		    Cline4.Size = new Size(30,1);
		    Eline4.Size = new Size(30,1);
		    Cline2.Size = new Size(30,1);
		    Aline1.Size = new Size(30,1);
		    Fline1.Size = new Size(30,1);
		    Dline1.Size = new Size(30,1);
		    Aline3.Location = new Point(position.X-5,note_position[81]+7);
		    Aline1.Location = new Point(position.X-5,note_position[57]+7);
		    Cline2.Location = new Point(position.X-5,note_position[60]+7);
		    Cline4.Location = new Point(position.X-5,note_position[84]+7);
		    Dline1.Location = new Point(position.X-5,note_position[50]+7);
		    Eline4.Location = new Point(position.X-5,note_position[88]+7);
		    Fline1.Location = new Point(position.X-5,note_position[53]+7);
		    Fline1.BackColor = Color.Black;
		    Eline4.BackColor = Color.Black;
		    Dline1.BackColor = Color.Black;
		    Cline4.BackColor = Color.Black;
		    Cline2.BackColor = Color.Black;
		    Aline1.BackColor = Color.Black;
		    Aline3.BackColor = Color.Black;
		    Aline1.Name = "A1"+control_no.ToString();
		    Aline3.Name = "A3"+control_no.ToString();
		    Cline2.Name = "C2"+control_no.ToString();
		    Cline4.Name = "C4"+control_no.ToString();
		    Dline1.Name = "D1"+control_no.ToString();
		    Eline4.Name = "E4"+control_no.ToString();
		    Fline1.Name = "F1"+control_no.ToString();

		    if(position.Y == note_position[81] || position.Y == note_position[83])  
		    ScorePanel.Controls.Add(Aline3); 
		   
		   if(position.Y == note_position[84] || position.Y == note_position[86])  {
		    ScorePanel.Controls.Add(Aline3);
		    ScorePanel.Controls.Add(Cline4);
		   }
		   if(position.Y == note_position[88]||position.Y == note_position[89]) {
		    ScorePanel.Controls.Add(Aline3);
		    ScorePanel.Controls.Add(Cline4);
		    ScorePanel.Controls.Add(Eline4);
		   }
		   if(position.Y == note_position[60] ||position.Y == note_position[59] ) 
		    ScorePanel.Controls.Add(Cline2);
		    if(position.Y == note_position[57] || position.Y == note_position[55] ){
		      ScorePanel.Controls.Add(Cline2);
		      ScorePanel.Controls.Add(Aline1);
		    }
		   if(position.Y == note_position[53] || position.Y == note_position[52]){
		      ScorePanel.Controls.Add(Cline2);
		      ScorePanel.Controls.Add(Aline1);
		      ScorePanel.Controls.Add(Fline1);
		   }
		   if(position.Y == note_position[48] || position.Y == note_position[50]){
		      ScorePanel.Controls.Add(Cline2);
		      ScorePanel.Controls.Add(Aline1);
		      ScorePanel.Controls.Add(Fline1);
		      ScorePanel.Controls.Add(Dline1);
		   }
	    }
	    /// <summary>
	    /// Rows below the middle staff line (Y greater than 82) take the _down pictures and set
	    /// is_down; rows at or above it take the _up ones. Whole notes have no stem and clear it. Any
	    /// duration not listed returns an empty DrawingArea.
	    /// </summary>
	    public DrawingArea Find_Note_Picture(Note_Duration duration,int row)
	    {
		    // Unlisted durations also leave is_down as the previous call set it.
		    DrawingArea pic_note = new DrawingArea();
		    if(duration == Note_Duration.whole)
		   {
		    pic_note=new DrawingArea(notation.Properties.Resources.WholeNote); 
		    is_down=false;
		   }
		  else if(row>height_limit)
		   {
		     // Row 89, note 71, is the first row above 82 and so the highest on screen to take the
		     // _down set.
		     if(duration == Note_Duration.half)
		     {
			 pic_note=new DrawingArea(notation.Properties.Resources.Halfnote_down); 
			 is_down=true;
		     }
		     if(duration == Note_Duration.quarter)
		     {
			 pic_note=new DrawingArea(notation.Properties.Resources.Quarternote_down); 
			  is_down=true;
		     }
		     if(duration == Note_Duration.eighth)
		     {
			 pic_note=new DrawingArea(notation.Properties.Resources.Eighth_down); 
			 is_down=true;
		     }
		     if(duration == Note_Duration.sixteenth)
		     {
			 pic_note=new DrawingArea(notation.Properties.Resources.sixteenth_down); 
			 is_down=true;
		     }
		     if(duration == Note_Duration.thirty_second)
		     {
			 pic_note=new DrawingArea(notation.Properties.Resources.thirty_second_down); 
			 is_down=true;
		     }
		     if(duration == Note_Duration.sixty_fourth)
		     {
			 pic_note=new DrawingArea(notation.Properties.Resources.sixty_fourth_down); 
			 is_down=true;
		     }
		   }
		     else
		     {
		      if(duration == Note_Duration.half)
		     {
			 pic_note=new DrawingArea(notation.Properties.Resources.Halfnote_up); 
			 is_down=false;
		     }
		     if(duration == Note_Duration.quarter)
		     {
			 pic_note=new DrawingArea(notation.Properties.Resources.Quarternote_up); 
			  is_down=false;
		     }
		     if(duration == Note_Duration.eighth)
		     {
			 pic_note=new DrawingArea(notation.Properties.Resources.Eighth_up); 
			 is_down=false;
		     }
		     if(duration == Note_Duration.sixteenth)
		     {
			 pic_note=new DrawingArea(notation.Properties.Resources.sixteenth_up); 
			  is_down=false;
		     }
		     if(duration == Note_Duration.thirty_second)
		     {
			 pic_note=new DrawingArea(notation.Properties.Resources.thirty_second_up); 
			  is_down=false;
		     }
		     if(duration == Note_Duration.sixty_fourth)
		     {
			 pic_note=new DrawingArea(notation.Properties.Resources.sixty_fourth_up); 
			  is_down=false;
		     }
		     }
		     return pic_note;
	   }
	    /// <summary>
	    /// Rewrites the selected slot as a note at row: its ledger lines, dot and note picture are
	    /// rebuilt at the slot's existing X, and its accidental is replaced or removed. Does
	    /// nothing while control_no is 0, meaning no slot is selected. The cent and number labels
	    /// are left as they are; Replace_Cent handles the cent.
	    /// </summary>
	    public void Insert(int row,Note_Duration duration,Sore_Koron sore,Dot dot)
	   {
		   if(control_no == 0)
            return;
		   // The old lines and dot go first, since the new ones reuse the same names and the name
		   // lookups return the first match.
		   RemoveLine();
		   RemoveDot();
		    // Works whether the slot held a note or a rest, as control_name holds either name.
		    Point position = new Point(ScorePanel.Controls[control_name[control_no]].Location.X,row);
		   Initial_lines2(position); 
		   
		   //sore-korion eklemek
		   if(sore!=Sore_Koron.nothing)
		   {
			   DrawingArea pic_sore_koron = new DrawingArea();
			   switch(sore)
			   {
				    case Sore_Koron.sore:
					pic_sore_koron=new DrawingArea(notation.Properties.Resources.s1);
					break;
				    case Sore_Koron.koron:
					pic_sore_koron=new DrawingArea(notation.Properties.Resources.koron1); 
					break;
				    case Sore_Koron.diez:
					pic_sore_koron=new DrawingArea(notation.Properties.Resources.diez);
					break;
				    case Sore_Koron.bemol:
					pic_sore_koron=new DrawingArea(notation.Properties.Resources.bemol);
					break;
				    default:
					break;
			    }		 
			    Point pic_loc = new Point(position.X-12,position.Y-5);
			    pic_sore_koron.Location = pic_loc;
                            pic_sore_koron.pos = control_no; 
                            // The old accidental is disposed before the new one, which has the
                            // same name, is added.
                            if(symbol[control_no] != "")
			      ScorePanel.Controls[symbol[control_no]].Dispose();
			    pic_sore_koron.Name = "s" + control_no.ToString();
			    symbol[control_no]=pic_sore_koron.Name;
			    ScorePanel.Controls.Add(pic_sore_koron);
			    pic_sore_koron.BringToFront();
		     }
		     else
		     {
                if (symbol[control_no] != "")
                {
                    ScorePanel.Controls[symbol[control_no]].Dispose();
                    symbol[control_no] = "";
			   }		     }
		   
		   
		    //note tipini ekleme
		    if(dot!=Dot.nothing)
		   {
		    DrawingArea pic_dot = new DrawingArea();
		    switch(dot)
		    {
			  case Dot.One_Dot:
				pic_dot=new DrawingArea(notation.Properties.Resources.dot); 
				break;
			    case Dot.Two_Dot:
				pic_dot=new DrawingArea(notation.Properties.Resources.dot2);
				break;
			    default:
				break;
		   }		 
		    Point pic_loc = new Point(position.X+23,position.Y+3);
		    pic_dot.Name = "dot" + control_no.ToString(); 
		    pic_dot.Location = pic_loc;
		    pic_dot.pos = control_no;
		    ScorePanel.Controls.Add(pic_dot);
		    pic_dot.BringToFront();
		}
		    DrawingArea pic_note = Find_Note_Picture(duration,position.Y);
		    if(is_down)position.Y=position.Y-pic_note.Height+14;
		    pic_note.Location = position;
		    pic_note.pos = control_no;
		    pic_note.Name = "n"+control_no.ToString();
		    pic_note.Click+=new EventHandler(this.Note_Click);
		    // The old picture is found through control_name and disposed before the new one, also
		    // named n plus the slot, is added; in the other order the lookup could return the new
		    // picture.
		    ScorePanel.Controls[control_name[control_no]].Dispose();
		    control_name[control_no]=pic_note.Name;

		    ScorePanel.Controls.Add(pic_note);
		    pic_note.BringToFront();
           
	   }
	   /// <summary>
	   /// Disposes any ledger lines of slot control_no. The string indexer returns null for a
	   /// missing name and Contains(null) is false, so absent lines are skipped.
	   /// </summary>
	   public void RemoveLine()
	   {
		   if(ScorePanel.Controls.Contains(ScorePanel.Controls["A3"+control_no.ToString()]))
		   {
		      ScorePanel.Controls["A3"+control_no.ToString()].Dispose();
		    }
		   if(ScorePanel.Controls.Contains(ScorePanel.Controls["A1"+control_no.ToString()]))
		   {
		      ScorePanel.Controls["A1"+control_no.ToString()].Dispose();
	      }
		   if(ScorePanel.Controls.Contains(ScorePanel.Controls["C2"+control_no.ToString()]))
		   {
		      ScorePanel.Controls["C2"+control_no.ToString()].Dispose();
	      }
		   if(ScorePanel.Controls.Contains(ScorePanel.Controls["C4"+control_no.ToString()]))
		   {
		      ScorePanel.Controls["C4"+control_no.ToString()].Dispose();
		   }
		   if(ScorePanel.Controls.Contains(ScorePanel.Controls["D1"+control_no.ToString()]))
		   {
		      ScorePanel.Controls["D1"+control_no.ToString()].Dispose();
		   }
		   if(ScorePanel.Controls.Contains(ScorePanel.Controls["F1"+control_no.ToString()]))
		   {
		      ScorePanel.Controls["F1"+control_no.ToString()].Dispose();
		   }
		   if(ScorePanel.Controls.Contains(ScorePanel.Controls["E4"+control_no.ToString()]))
		   {
		      ScorePanel.Controls["E4"+control_no.ToString()].Dispose();
	      }
	   }
	   public void RemoveDot()
	   {
		   // Controls finds names without regard to case, so a dot named "d12" would match slot 2's
		   // ledger line "D1"+"2"; dots are named "dot" and cent labels "cent" for that reason.
		   if(ScorePanel.Controls.Contains(ScorePanel.Controls["dot"+control_no.ToString()]))
		   {
		      ScorePanel.Controls["dot"+control_no.ToString()].Dispose();
	      }
	   }
	    /// <summary>
	    /// Whole and half durations share the Rest_whole picture; unlisted durations return an
	    /// empty DrawingArea.
	    /// </summary>
	    public DrawingArea Find_Rest_Picture(Note_Duration duration)
	    {
		    DrawingArea pic_note = new DrawingArea();
		    if(duration == Note_Duration.whole || duration == Note_Duration.half)
		    {
			 pic_note=new DrawingArea(notation.Properties.Resources.Rest_whole); 
		     }
		     if(duration == Note_Duration.quarter)
		     {
			 pic_note=new DrawingArea(notation.Properties.Resources.rest_quarter); 
		     }
		     if(duration == Note_Duration.eighth)
		     {
			 pic_note=new DrawingArea(notation.Properties.Resources.rest_eighth); 
		     }
		     if(duration == Note_Duration.sixteenth)
		     {
			 pic_note=new DrawingArea(notation.Properties.Resources.rest_sixteenth); 
		     }
		     if(duration == Note_Duration.thirty_second)
		     {
			 pic_note=new DrawingArea(notation.Properties.Resources.rest_twenty_second); 
		     }
		     if(duration == Note_Duration.sixty_fourth)
		     {
			 pic_note=new DrawingArea(notation.Properties.Resources.rest_thirty_second); 
		     }
		    
		     return pic_note;
	    }
	     /// <summary>
	     /// Fills slot current with a rest. It uses the same capacity check, widening and cursor
	     /// step as Insert_Note_After, but draws no ledger lines, accidental, dot or cent label.
	     /// </summary>
	     public  void Insert_Rest(Note_Duration duration)
	     {
	          if(current < ArrayLenght)
              {
			    if((current+1)*lenght + begin > end)
			    {
				    panel2.Width = panel2.Width + 700;
				    panel3.Width = panel3.Width + 700;
				    panel4.Width = panel4.Width + 700;
				    panel5.Width = panel5.Width + 700;
				    panel6.Width = panel6.Width + 700;
			        end=end+700;
			    }
		    DrawingArea pic_note = Find_Rest_Picture(duration);
		    // Rests take their row from Rest_Duration rather than from a pitch; e.g. the key 32
		    // gives Y 89.
		    pic_note.Location = new Point(panel7.Location.X,Rest_Duration[((int) duration)]);
		    pic_note.pos = current;
		    pic_note.Name = "r"+current.ToString();
		    control_name[current] = pic_note.Name;
            // symbol is set to an empty string so Delete and Insert can test it; cent_name is left
            // unassigned for this slot.
            symbol[current] = "";
            pic_note.Click += new EventHandler(this.Note_Click);
		    ScorePanel.Controls.Add(pic_note);
		    pic_note.BringToFront();
		    Insert_Number();
		    current=current+1;
		    
		     Point cursor_location = panel7.Location;
		     cursor_location.X = cursor_location.X + lenght;
		     panel7.Location = cursor_location;
	       }
	     }
	     /// <summary>
	     /// Turns the selected slot into a rest at its current X, removing its ledger lines, dot,
	     /// picture and accidental; the cent label stays. Does nothing while control_no is 0.
	     /// </summary>
	     public void Replace_Rest(Note_Duration duration)
	       {
		    if(control_no ==0)
		    return;
		    RemoveLine();
		    RemoveDot();

		    Point position = new Point(ScorePanel.Controls[control_name[control_no]].Location.X,Rest_Duration[((int) duration)]);
		    DrawingArea pic_note = Find_Rest_Picture(duration);
		    pic_note.Location = position;
		    pic_note.pos = control_no;
		    pic_note.Name = "r"+control_no.ToString();
		    pic_note.Click+=new EventHandler(this.Note_Click);
		    ScorePanel.Controls[control_name[control_no]].Dispose();
		    // The accidental is looked up under s plus the slot, then disposed through symbol,
		    // which holds that same name.
		    if(ScorePanel.Controls.Contains(ScorePanel.Controls["s"+control_no.ToString()]))
		    {
		  
		      {
		        ScorePanel.Controls[symbol[control_no]].Dispose();
		        symbol[control_no]="";
		      }
		    }
		    control_name[control_no] = pic_note.Name;
		    ScorePanel.Controls.Add(pic_note);
		    pic_note.BringToFront();
	    }
	    /// <summary>
	    /// When cent is non-zero, adds a red cent label for slot current at the cursor's X and Y
	    /// 200; zero records an empty name and draws nothing.
	    /// </summary>
	    public void Insert_Cent(int cent) // nota yada sese oktav ,cent ekleme
	    {
		   if(cent!=0)
		   {
		    Label lbl=new Label();
		    lbl.Font = new Font("Arial", 6, FontStyle.Regular);
		    lbl.Text=cent.ToString(); 
		    lbl.ForeColor = Color.Red;
		    lbl.AutoSize = true;
		    lbl.Location=new Point(panel7.Location.X,max_height);
		    lbl.Name="cent"+current.ToString();
		    cent_name[current]=lbl.Name;
		    ScorePanel.Controls.Add(lbl);
		    lbl.BringToFront();
		   }
		    else
		       cent_name[current]="";
	    }
	    /// <summary>
	    /// Brings the selected slot's cent label in line with cent. An existing label is removed
	    /// for 0 or given the new text otherwise; a missing one is created at the slot picture's X
	    /// for a non-zero value.
	    /// </summary>
	    public void Replace_Cent(int cent) //nota yada sese oktav ,cent ekleme (YENÝ)
	    {
		     if(control_no ==0)
		    return;
		     if(ScorePanel.Controls.Contains(ScorePanel.Controls["cent"+control_no.ToString()]))
		    {
		       if(cent == 0)
		       {
			 cent_name[control_no]="";
			 ScorePanel.Controls["cent"+control_no.ToString()].Dispose();
		       }
		       else
			 ScorePanel.Controls["cent"+control_no.ToString()].Text  = cent.ToString();
		     }
		     else if(cent != 0)
		     {
		       Label lbl=new Label();
		       lbl.Font = new Font("Arial", 6, FontStyle.Regular);
		       lbl.Text=cent.ToString(); 
		       lbl.ForeColor = Color.Red;
		       lbl.AutoSize = true;
		       lbl.Location=new Point(ScorePanel.Controls[control_name[control_no]].Location.X,max_height);
		       lbl.Name="cent"+control_no.ToString();
		       cent_name[control_no]=lbl.Name; 
		       ScorePanel.Controls.Add(lbl);
		     }
		       
		    else cent_name[control_no]="";
	      }
	     /// <summary>
	     /// Moves the selection one slot right only while that slot is filled, i.e. below current,
	     /// and moves the marker to that picture's X.
	     /// </summary>
	     public void Next()
	     {
		     if(control_no +1 < current)
		     {
		                control_no = control_no +1;
				   panel8.Location = new  Point(ScorePanel.Controls[control_name[control_no]].Location.X,panel8.Location.Y);
		    }
	    } 
	    /// <summary>
	    /// Moves the selection one slot left but never onto slot 0; from slot 1 it stays put.
	    /// </summary>
	    public void Back()
	     {
		     if(control_no -1 > 0)
		     {
		     control_no = control_no -1;
		        panel8.Location = new  Point(ScorePanel.Controls[control_name[control_no]].Location.X,panel8.Location.Y);
	    } }
	    
		     
	    
	    
	 /// <summary>
	 /// Removes the last filled slot, current - 1, whatever slot is selected, together with its
	 /// lines, dot, accidental, number and cent label. Does nothing when no slot is filled.
	 /// </summary>
	 public void Delete()
	     {
       		    if(current==1)
		       return;
		       int saved_control_no = control_no;
		       // control_no is pointed at the last slot because RemoveDot and RemoveLine work on
		       // control_no; it is restored afterwards.
		       control_no = current -1;
		       RemoveDot();
		       RemoveLine();

		       this.ScorePanel.Controls[control_name[control_no]].Dispose();
		       if(symbol[control_no]!="")
		       {
		           this.ScorePanel.Controls[symbol[control_no]].Dispose();
		     

                       }
		       // The slot's number and cent labels go with it.
		       if(ScorePanel.Controls.ContainsKey("no"+control_no.ToString()))
		           ScorePanel.Controls["no"+control_no.ToString()].Dispose();
		       // IsNullOrEmpty is used because a rest's slot never gets a cent_name and holds
		       // null.
		       if(!string.IsNullOrEmpty(cent_name[control_no]))
		       {
		           ScorePanel.Controls[cent_name[control_no]].Dispose();
		           cent_name[control_no]="";
		       }

		       control_no = saved_control_no;
               //son insert edilen note mu silinmek istenen
		       if(control_no == current -1)
		       {
		           // If the deleted slot was selected, the selection and marker step one slot
		           // left; from slot 1 that leaves control_no at 0, meaning no selection.
		           control_no = control_no - 1;
		           Point marker_location = panel8.Location;
			           marker_location.X = marker_location.X - lenght;
		           panel8.Location = marker_location;

                    
		       }
		       // The cursor steps back one slot, so the next insert reuses the freed slot number.
		       Point cursor_location = panel7.Location;
	     
                  cursor_location.X = panel7.Location.X -lenght;
                   panel7.Location = cursor_location;

                  
                   current = current - 1;
	     }
	    
	     /// <summary>
	     /// Adds a green label near the top at the cursor's X showing the slot number, named no
	     /// plus the slot; Delete disposes it by that name. It is called before current advances,
	     /// so the first note is labelled 1.
	     /// </summary>
	     public void Insert_Number()
	     {
		     Label num=new Label();
		     num.Font = new Font("Arial", 6, FontStyle.Regular);
		     num.Text= Current.ToString();
		     num.ForeColor = Color.Green;
		     num.AutoSize = true;
		     num.Location=new Point(panel7.Location.X,1);
		     num.Name="no"+current.ToString();
		     ScorePanel.Controls.Add(num);
	    }
	    
	   
       /// <summary>
       /// Expects the control to sit directly on a Form3; any other parent makes the cast throw
       /// InvalidCastException. Octave: n up to 59 gives 1, n 60 to 71 gives 2, and n 84 gives 24 / 12 +
       /// 2 = 4.
       /// </summary>
       void Reload_control(int n)
       {
          ((Form3)this.Parent).Cent_Octave = ((n - 60) >= 0) ? ((n - 60) /12) + 2 : 1;
          // (n - 48) % 12 gives the semitone within the octave. The twelve cases fold onto seven
          // indices, each raised step sharing the index of the step below, e.g. n 66 gives 18 % 12
          // = 6 and index 3. A negative remainder, as n 47 gives -1, matches no case and leaves
          // Note_Name unchanged.
          switch ((n-48) %12)
          {
              case 0:
                  ((Form3)this.Parent).Note_Name = 0;
                  break;
              case 1:
                  ((Form3)this.Parent).Note_Name = 0;
                  break;
              case 2:
                  ((Form3)this.Parent).Note_Name = 1;
                  break;
              case 3:
                   ((Form3)this.Parent).Note_Name = 1;
                  break;
              case 4:
                   ((Form3)this.Parent).Note_Name = 2;
                  break;
              case 5:
                   ((Form3)this.Parent).Note_Name = 3;
                  break;
              case 6:
                   ((Form3)this.Parent).Note_Name = 3;
                  break;
              case 7:
                   ((Form3)this.Parent).Note_Name = 4;
                  break;
              case 8:
                   ((Form3)this.Parent).Note_Name = 4;
                  break;
              case 9:
                   ((Form3)this.Parent).Note_Name = 5;
                  break;
              case 10:
                   ((Form3)this.Parent).Note_Name = 5;
                  break;
              case 11:
                   ((Form3)this.Parent).Note_Name = 6;
                  break;
          }
          
       }

       /// <summary>
       /// Selects the clicked slot, moves the marker to it and pushes its cent value and pitch to
       /// the parent Form3; it does nothing while the parent reports playing or pausing. sender
       /// must be a DrawingArea, as every picture that registers this handler is.
       /// </summary>
       public virtual void Note_Click(object sender, EventArgs e)
        {
            if (!((Form3)this.Parent).playing && !((Form3)this.Parent).pausing)
            {
                control_no = ((DrawingArea)sender).pos;
                ((Form3)this.Parent).Cent_Numeric = Acent[control_no];
                panel8.Location = new Point(((DrawingArea)sender).Location.X, panel8.Location.Y);
                // Reload_control reads Anote_no for the slot just selected, so control_no must be
                // set first.
                Reload_control(Anote_no[Control_no]);
            }
        }
    }
}
