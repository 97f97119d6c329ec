/*
 * Draws an analog clock face as a custom-painted control and turns its three needles once a second
 * from the system clock. Size-dependent geometry (center, tick radius, background ellipses, hub
 * rectangle, shade gradient) is computed in the Resize handler. Pens, brushes and the label font
 * are rebuilt by generatePensAndBrushes whenever a color, width, opacity or font size changes.
 * Needle angles in degrees are turned into tip points by calculateNeedlePoints, and OnPaint only
 * draws from these cached values. Load starts the timer, and each tick overwrites all three
 * angles, so values set through the Value properties last only until the next tick.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace CloudToolkitN6
{
	[ToolboxBitmap(typeof(resfinder),"CloudToolkitN6.clock.png")]
	public class CloudClock : UserControl
	{
		/// <summary>
		/// Holds the timer, so disposing components releases it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Timer timer1;
		
		/// <summary>
		/// Number of ticks and labels drawn around the face; zero draws neither, because both
		/// drawing loops then never run.
		/// </summary>
		int numberOfSlashes = 12;
		/// <summary>
		/// Tick radius; each resize overwrites it with half the width less twice
		/// distanceFromBorder, e.g. 105 for a width of 250.
		/// </summary>
		int radius = 115;
		/// <summary>
		/// Inset of the outer background ellipse from each edge; the tick radius is shortened by
		/// twice this value.
		/// </summary>
		int distanceFromBorder = 10;
		int slashLength = 6;
		int controlOpacity = 255;
		/// <summary>
		/// Width of the ring where the lower back color shows, since the upper ellipse is inset
		/// this much further.
		/// </summary>
		int borderWidth = 5;
		/// <summary>
		/// Left inset of the shade ellipse; resize sets it to width / 6.25, so 40 for a width of
		/// 250.
		/// </summary>
		float shadeStartPoint = 40;
		/// <summary>
		/// Top and bottom of the shade gradient as fractions of the height; the shade ellipse uses
		/// shadeStartY for its top and shadeEndY less 0.12 for its height.
		/// </summary>
		float shadeStartY = 0.1f;
		float shadeEndY = 0.8f;
		/// <summary>
		/// Half the size of the hub circle: 5 gives a 10 by 10 rectangle around the center.
		/// </summary>
		int needleEllipseWidth = 5;
		/// <summary>
		/// How far labels sit inward from the tick radius; FontSize overwrites it with the size
		/// plus 7.
		/// </summary>
		int numberPadding = 20;
		int fontSize = 13;
		/// <summary>
		/// Alpha of the shade gradient's opaque end; the shade brush ignores controlOpacity and
		/// uses this instead.
		/// </summary>
		int shadeTransparency = 100;
		
		Point center;
		Font fontToUse ;
		Brush fontBrush ;

		Pen slashPen;		
		Color slashColor;
		Color fontColor ;
		Color backColor;
		Color backColorUpper;
		
		//// brushes
		Brush backBrush;
		Brush backBrushUpper;
		Brush shadeBrush;
		
		//// drawing boxes
		
		Rectangle backColorEllipse;
		Rectangle backColorEllipseUpper;
		Rectangle needleEllipse;
		
		//// = NeedleProperties
		
		Color needleColor_Minute ;
		Color needleColor_Second ;
		Color needleColor_Hour ;
		
		/// <summary>
		/// Needle angles in degrees, 0 pointing to 3 o'clock and growing clockwise because screen y
		/// grows downward, so 90 points to 6 o'clock.
		/// </summary>
		float needleValue_Minute = 190; 
		/// <summary>
		/// Needle lengths are pixels from the center; the constructor replaces these defaults with
		/// fractions of the width.
		/// </summary>
		float needleLength_Minute = 20;
		float needleWidth_Minute = 3;
		
		float needleValue_Second = 115; 
		float needleLength_Second = 20;
		float needleWidth_Second = 3;
		
		float needleValue_Hour = 352; 
		float needleLength_Hour = 20;
		float needleWidth_Hour = 3;
		
		Color needleColor_Center;
		Brush needleBrush;
		//// = shadeProperties
		
		Color firstShadeColor ;
		
		/// Internal
		float needleX_Minute ;
		float needleY_Minute ;
		float needleX_Second ;
		float needleY_Second ;
		float needleX_Hour ;
		float needleY_Hour ;
		Pen needlePen_Minute;
		Pen needlePen_Second ;
		Pen needlePen_Hour;
		
		
		#region Construction and Destruction
		
		public CloudClock()
		{

			// Runs first so the timer exists and the Resize and Load handlers are wired before any
			// size-dependent work.
			InitializeComponent();
			
			// SupportsTransparentBackColor must be on before BackColor is set to Transparent,
			// which WinForms otherwise rejects with an exception; ResizeRedraw repaints the whole
			// face on each size change.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); 
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true); 
			this.SetStyle(ControlStyles.UserPaint, true); 
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true); 
			this.SetStyle(ControlStyles.ResizeRedraw, true); 
	
			this.BackColor = Color.Transparent;
			
			// Colors are set before the first rebuild because generatePensAndBrushes builds every
			// tool from them.
			slashColor = Color.White;
			backColor = Color.FromArgb(87,142,194);
			backColorUpper = Color.FromArgb(51, 110, 166);
			needleColor_Minute = Color.LightCyan;
			needleColor_Hour = Color.LightCyan;
			needleColor_Second = Color.DarkSlateGray;
			needleColor_Center = Color.White;
			fontColor = Color.White;
			firstShadeColor = Color.White;

			// Lengths follow the width at construction only, e.g. a width of 210 gives hour 35,
			// minute 60 and second about 46.7; later resizes keep these lengths.
			setStandardNeedleLengths();
			generatePensAndBrushes();
			// Called directly so center, radius, ellipses and the size-dependent shade brush exist
			// before any paint.
			CloudClock_Resize(this,null);
			calculateNeedlePoints();
			
			
			// generatePensAndBrushes keeps the width of the slashPen it replaces, so from here on
			// this width, or the one SlashWidth sets, stays.
			slashPen.Width = 2;
			// This 16 px font is used only until the next generatePensAndBrushes call, which
			// builds the font from fontSize instead.
			fontToUse = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel);
		}
		
		void setStandardNeedleLengths()
		{
			needleLength_Hour = this.Width / 6f;
			needleLength_Minute = this.Width / 3.5f;
			needleLength_Second = this.Width / 4.5f;
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)){
				components.Dispose();
			}
			
			base.Dispose(disposing);
		}
		
		#endregion
		
		
		#region Design
		
		
      	/// <summary>
      	/// Pens and brushes capture their color when built, so each color setter rebuilds all tools
      	/// before repainting.
      	/// </summary>
      	public Color SlashColor
      	{
        	get{return slashColor;}
        	set
        	{
            	slashColor = value;
            	generatePensAndBrushes();             
            	this.Invalidate();
        	}
        }
        
		public Color FirstShadeColor
      	{
        	get{return firstShadeColor;}
        	set
        	{
            	firstShadeColor = value;
            	generatePensAndBrushes();             
            	this.Invalidate();
        	}
        }
		public Color NeedleColor_Center
      	{
        	get{return needleColor_Center;}
        	set
        	{
            	needleColor_Center = value;
            	generatePensAndBrushes();             
            	this.Invalidate();
        	}
        }
		
 		
		public Color NeedleColor_Minute
      	{
        	get{return needleColor_Minute;}
        	set
        	{
            	needleColor_Minute = value;
            	generatePensAndBrushes();             
            	this.Invalidate();
        	}
        }
		public Color NeedleColorCenter_Second
      	{
        	get{return needleColor_Second;}
        	set
        	{
            	needleColor_Second = value;
            	generatePensAndBrushes();             
            	this.Invalidate();
        	}
        }
		public Color NeedleColorCenter_Hour
      	{
        	get{return needleColor_Hour;}
        	set
        	{
            	needleColor_Hour = value;
            	generatePensAndBrushes();             
            	this.Invalidate();
        	}
        }
		
		public Color BackColorLower
      	{
        	get{return backColor;}
        	set
        	{
            	backColor = value;
            	generatePensAndBrushes();             
            	this.Invalidate();
        	}
        }
		public Color BackColorUpper
      	{
        	get{return backColorUpper;}
        	set
        	{
            	backColorUpper = value;
            	generatePensAndBrushes();             
            	this.Invalidate();
        	}
        }
      
 		/// <summary>
 		/// Read at paint time, so only a repaint is needed; ticks run from the radius inward by
 		/// this length, e.g. 105 to 99 for a length of 6.
 		/// </summary>
 		public int SlashLength
      	{
        	get{return slashLength;}
        	set
        	{
            	slashLength = value;
            	this.Invalidate();
        	}
        }
		
		/// <summary>
		/// Changes the live pen rather than building a new one; later rebuilds copy this width into
		/// the replacement pen.
		/// </summary>
		public float SlashWidth
      	{
        	get{return slashPen.Width;}
        	set
        	{
            	slashPen.Width = value;
            	this.Invalidate();
        	}
        }
		
		
      	public int NumberPadding
      	{
       	 	get {return numberPadding;}
			set
			{
				numberPadding = value;
				this.Invalidate();
			}
		}	
		
		public Color FontColor
      	{
        	get{return fontColor;}
        	set
        	{
            	fontColor = value;
            	generatePensAndBrushes();

            	this.Invalidate();
        	}
        }
		#endregion
		
		#region Events
		
		
		/// <summary>
		/// Drawing order sets stacking: background first, then ticks, labels and needles on top,
		/// all antialiased.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			
			fillBackGround(e.Graphics);
			
			drawSlashes(e.Graphics);
			
			drawNumbers(e.Graphics);
			
			drawNeedles(e.Graphics);
			
			
		}
		#endregion
		

		#region Properties
		
		
		/// <summary>
		/// Also resets NumberPadding to the size plus 7, e.g. 13 gives 20, and rebuilds the font;
		/// Font rejects a size of zero or less with an exception.
		/// </summary>
		public int FontSize 
		{
			get{return fontSize;}
			set
			{
				fontSize = value;
				numberPadding = value + 7;
				generatePensAndBrushes();
				this.Invalidate();
			}
		}
				
      	
		
		/// <summary>
		/// Alpha for every pen and brush except the shade brush; Color.FromArgb throws for values
		/// outside 0 to 255.
		/// </summary>
		public int ControlOpacity
		{
			get{return controlOpacity;}
			set
			{
				controlOpacity = value;
				generatePensAndBrushes();
				this.Invalidate();
			}
			
		}
		
		public int NumberOfSlashes
		{
			get{return numberOfSlashes;}
			set
			{
				numberOfSlashes = value;
				this.Invalidate();
			}
		}
		
		
		/// <summary>
		/// Start alpha of the shade gradient; Color.FromArgb accepts only 0 to 255 here as well.
		/// </summary>
		public int ShadeTransparency
		{
			get{return shadeTransparency;}
			set
			{
				shadeTransparency = value;
				generatePensAndBrushes();
				this.Invalidate();
			}
		}
		#endregion



		#region Drawing
		
		/// <summary>
		/// Each tick is a line along its angle from the tick radius inward by slashLength.
		/// </summary>
		void drawSlashes(Graphics graphics)
		{
			for (int i = 0; i < numberOfSlashes; i++)
			{
				
			
				float tempX = 0;
				float tempY = 0;
				float tempX2 = 0;
				float tempY2 = 0;
				if (i != 0)
				{
					// Slashes are spread evenly over 360 degrees: 12 slashes are 30 apart, 7 about
					// 51.4, and tick 0 sits at 3 o'clock.
					float pointToDraw = (float)(360.0 / numberOfSlashes * i * Math.PI )/ 180;
					tempX = (float)(center.X + radius * Math.Cos(pointToDraw));
					tempY = (float)(center.Y + radius * Math.Sin(pointToDraw));
					
					tempX2 = (float)(center.X + (radius - slashLength) * Math.Cos(pointToDraw));
					tempY2 = (float)(center.Y + (radius - slashLength) * Math.Sin(pointToDraw));
					
				}
				else
				{
					// Angle 0 is set directly; the points match what cos and sin of 0 would give.
					tempX = center.X + radius;
					tempY = center.Y;
					tempX2 = center.X + (radius - slashLength);
					tempY2 = center.Y;	
				}
				
				PointF start = new PointF(tempX, tempY);
				PointF end = new PointF(tempX2, tempY2);
				graphics.DrawLine(slashPen, start.X, start.Y, end.X, end.Y);
			}
		}
      	
      	void drawNumbers(Graphics graphics)
      	{
      		for (int i = 0; i < numberOfSlashes; i++)
      		{
      			float tempX = 0;
				float tempY = 0;
				
				// Labels start at 3 for tick 0 and count up, wrapping past 12: with 12 ticks, tick
				// 9 at the top reads 12 and tick 10 reads 1.
				int value = i + 3;
				
				if (value > 12){value -= 12;}
				if (i != 0)
				{
					float pointToDraw = (float)(360.0 / numberOfSlashes * i * Math.PI )/ 180;
					// numberPadding moves labels inward from the tick radius. With radius 105 and
					// padding 20, label centers sit 85 from center.
					tempX = (float)(center.X + (radius - numberPadding) * Math.Cos(pointToDraw));
					tempY = (float)(center.Y + (radius - numberPadding) * Math.Sin(pointToDraw));
					
				
					// Subtracting half the measured text size moves the draw origin from the
					// label's top-left corner, so the label is centered on its point.
					tempX -= graphics.MeasureString(""+value, fontToUse).Width / 2;
				    tempY -= graphics.MeasureString(""+value, fontToUse).Height / 2;
				
				}
				else
				{
					tempX = center.X + (radius - numberPadding);
					tempX -= graphics.MeasureString(""+value, fontToUse).Width / 2;
					tempY = center.Y - graphics.MeasureString(""+value, fontToUse).Height / 2;
				}
				PointF drawPoint = new PointF(tempX, tempY);
				graphics.DrawString(""+value, fontToUse, fontBrush, drawPoint);
      			
      		}
      	}
      	
      	void drawNeedles(Graphics graphics)
      	{
			
			
			// The hub is filled first, so the needles are drawn over it; needles use the cached
			// tip points, not the angles.
			graphics.FillEllipse(needleBrush, needleEllipse);
			graphics.DrawLine(needlePen_Minute, center, new PointF(needleX_Minute, needleY_Minute));
			graphics.DrawLine(needlePen_Second, center, new PointF(needleX_Second, needleY_Second));
			graphics.DrawLine(needlePen_Hour, center, new PointF(needleX_Hour, needleY_Hour));
		
		}
      	
      	#region needleProperties
      	
      	
		[Description("Where the needle is placed, must be between 0 and 360")]
		[Browsable(true)]
		public float NeedleWidth_Minute
		{
			get{return needleWidth_Minute;}
			set
			{
				// Widths are fixed into the needle pens when they are built, so setting one
				// rebuilds all tools.
				needleWidth_Minute = value;	
				generatePensAndBrushes();
			
				this.Invalidate();
			}
		}
		[Description("Where the needle is placed, must be between 0 and 360")]
		[Browsable(true)]
		public float NeedleWidth_Second
		{
			get{return needleWidth_Second;}
			set
			{
				needleWidth_Second = value;	
				generatePensAndBrushes();

				this.Invalidate();
			}
		}
		[Description("Where the needle is placed, must be between 0 and 360")]
		[Browsable(true)]
		public float NeedleWidth_Hour
		{
			get{return needleWidth_Hour;}
			set
			{
				needleWidth_Hour = value;	
				generatePensAndBrushes();

				this.Invalidate();
			}
		}
		
		
		[Description("Where the needle is placed, must be between 0 and 360")]
		[Browsable(true)]
		public float Value_Minute
      	{
        	get{return needleValue_Minute;}
        	set
        	{
            	// No range check here, unlike Value_Hour; cos and sin accept any angle.
            	needleValue_Minute = value;
            	
            	calculateNeedlePoints();
            	this.Invalidate();
            	
        	}
        }
		
		[Description("Where the needle is placed, must be between 0 and 360")]
		[Browsable(true)]
		public float Value_Second
      	{
        	get{return needleValue_Second;}
        	set
        	{
            	needleValue_Second = value;
            	
            	calculateNeedlePoints();
            	this.Invalidate();
            	
        	}
        }
		
		[Description("Where the needle is placed, must be between 0 and 360")]
		[Browsable(true)]
		public float Value_Hour
      	{
        	get{return needleValue_Hour;}
        	set
        	{
        		// Values outside 0 to 360 are dropped without notice, leaving the needle where it
        		// was.
        		if (value >= 0 && value <= 360)
        		{
	            	needleValue_Hour = value;
	            	
	            	calculateNeedlePoints();
	            	this.Invalidate();
        		}
            	
        	}
        }
		

		[Browsable(true)]
		[Description("How long the needle is")]
		public float NeedleLength_Minute
      	{
        	get{return needleLength_Minute;}
        	set
        	{
        		// The limit is half the width with integer division, e.g. 105 for a width of 211;
        		// rejected values leave the length unchanged.
        		if (value >= 0 && value <= this.Width/2)
        		{
	            	needleLength_Minute = value;
	            	calculateNeedlePoints();
	            	this.Invalidate();
        		}
        	}
        }
		
		[Browsable(true)]
		[Description("How long the needle is")]
		public float NeedleLength_Second
      	{
        	get{return needleLength_Second;}
        	set
        	{
        		if (value >= 0 && value <= this.Width/2)
        		{
	            	needleLength_Second = value;
	            	calculateNeedlePoints();
	            	this.Invalidate();
        		}
        	}
        }
		
		[Browsable(true)]
		[Description("How long the needle is")]
		public float NeedleLength_Hour
      	{
        	get{return needleLength_Hour;}
        	set
        	{
        		// For the hour needle the limit is the full width rather than half of it.
        		if (value >= 0 && value <= this.Width)
        		{
	            	needleLength_Hour = value;
	            	calculateNeedlePoints();
	            	this.Invalidate();
        		}
        	}
        }
      	
      	#endregion
		
		void fillBackGround(Graphics graphics)
		{
		
			// The upper ellipse is smaller by borderWidth on each side, so the lower color shows
			// only as a ring; the shade then goes over both, e.g. at 40, 25 with size 170 by 170
			// for a 250 px square.
			graphics.FillEllipse(backBrush,backColorEllipse);          
			graphics.FillEllipse(backBrushUpper, backColorEllipseUpper);            
			graphics.FillEllipse(shadeBrush, shadeStartPoint, this.Height * shadeStartY, this.Width-shadeStartPoint *2 ,this.Height * (shadeEndY - 0.12f));
		      
		}
		
		#endregion
		
		
		#region internal functions
		
		/// <summary>
		/// Each tip is the center plus length times cos and sin of the angle in radians: 90
		/// degrees, length 60 and center 125,125 give 125,185. It reads center, so it must run
		/// after the Resize handler has set it.
		/// </summary>
		void calculateNeedlePoints()
		{
			float pointToDraw = (float)(needleValue_Minute * Math.PI )/ 180;

			needleX_Minute = (float)(center.X + needleLength_Minute * Math.Cos(pointToDraw));
			needleY_Minute = (float)(center.Y + needleLength_Minute * Math.Sin(pointToDraw));
			
			pointToDraw = (float)(needleValue_Second * Math.PI )/ 180;
			needleX_Second = (float)(center.X + needleLength_Second * Math.Cos(pointToDraw));
			needleY_Second = (float)(center.Y + needleLength_Second * Math.Sin(pointToDraw));
			
			pointToDraw = (float)(needleValue_Hour * Math.PI )/ 180;
			needleX_Hour = (float)(center.X + needleLength_Hour * Math.Cos(pointToDraw));
			needleY_Hour = (float)(center.Y + needleLength_Hour * Math.Sin(pointToDraw));
		}
		void CloudClock_Resize(object sender, EventArgs e)
		{
			shadeStartPoint = this.Width/6.25f;
			
			center = new Point(this.Width/2, this.Height/2);
			
			// The needle tips are placed around the new center.
			calculateNeedlePoints();
			
			// Needle lengths are not rescaled on resize; a width of 250 gives a tick radius of 125
			// - 20 = 105.
			radius = this.Width/2-distanceFromBorder*2;
			
          
          	// The hub rectangle is centered on the control and 2 × needleEllipseWidth on each
          	// side.
          	needleEllipse = new Rectangle(this.Width/2 - needleEllipseWidth,this.Height/2 - needleEllipseWidth,needleEllipseWidth*2,needleEllipseWidth*2);
							
			backColorEllipse = new Rectangle(distanceFromBorder,distanceFromBorder,this.Width - distanceFromBorder*2,this.Height - distanceFromBorder*2);
			
			backColorEllipseUpper = new Rectangle(distanceFromBorder + borderWidth,distanceFromBorder + borderWidth,this.Width - (distanceFromBorder + borderWidth)*2,this.Height - (distanceFromBorder + borderWidth)*2);
			
			// The shade gradient's end points come from the current width and height, so the tools
			// are rebuilt for the new size.
			generatePensAndBrushes();

		}
		
		void generatePensAndBrushes()
		{
			// The tools built before are released once their replacements exist.
			IDisposable[] oldTools = { slashPen, backBrush, backBrushUpper, fontBrush, shadeBrush, needleBrush, needlePen_Minute, needlePen_Second, needlePen_Hour, fontToUse };
			slashPen = new Pen(Color.FromArgb(controlOpacity,slashColor), slashPen != null ? slashPen.Width : 1f);
          
			// Alpha comes from controlOpacity for every tool here except the shade brush, which
			// starts at shadeTransparency and fades to fully transparent.
			backBrush = new SolidBrush(Color.FromArgb(controlOpacity,backColor));
			backBrushUpper = new SolidBrush(Color.FromArgb(controlOpacity,backColorUpper));     
		
			fontBrush = new SolidBrush(Color.FromArgb(controlOpacity, fontColor));
			
			// The gradient runs straight down the middle, from 10% to 80% of the height.
			shadeBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new PointF (this.Width /2,this.Height * shadeStartY), new PointF (this.Width /2,this.Height * shadeEndY),Color.FromArgb(shadeTransparency,firstShadeColor), Color.Transparent);
			
			needleBrush = new SolidBrush(Color.FromArgb(controlOpacity,needleColor_Center));
			
			needlePen_Minute = new Pen(Color.FromArgb(controlOpacity,needleColor_Minute));
			needlePen_Minute.Width = needleWidth_Minute;
			
			needlePen_Second= new Pen(Color.FromArgb(controlOpacity,needleColor_Second));
			needlePen_Second.Width = needleWidth_Second;
			
			needlePen_Hour= new Pen(Color.FromArgb(controlOpacity,needleColor_Hour));
			needlePen_Hour.Width = needleWidth_Hour;
			
			fontToUse = new Font("Arial", fontSize, FontStyle.Bold, GraphicsUnit.Pixel);
			// Old tools are disposed only after every field points to its replacement, so no field
			// is left referring to a disposed object.
			foreach (IDisposable tool in oldTools)
			{
				if (tool != null)
				{
					tool.Dispose();
				}
			}
		}
		#endregion
		
		#region Component Designer generated code
	
		/// <summary>
		/// The timer ticks every 1000 ms once Load starts it; Resize keeps the geometry current.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// CloudClock
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CloudClock";
			this.Load += new System.EventHandler(this.CloudClock_Load);
			this.Resize += new System.EventHandler(this.CloudClock_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		private void CloudClock_Load(object sender, EventArgs e)
		{
			// The first tick comes one interval after Load, so until then the needles show the
			// field defaults.
			timer1.Start();
		}

		
		private void timer1_Tick(object sender, EventArgs e)
		{
			// Each second is 6 degrees, so 30 s gives 180.
			needleValue_Second = DateTime.Now.Second * 6;
			// Seconds add a tenth of a degree each, e.g. 10:20:30 gives 120 + 3 = 123.
			needleValue_Minute = DateTime.Now.Minute * 6 + DateTime.Now.Second / 10f;
			// 30 degrees per hour plus half a degree per minute; subtracting 12 hours shifts by a
			// whole turn, e.g. 15:30 gives 90 + 15 = 105.
			needleValue_Hour = 30 * (DateTime.Now.Hour - 12) + (float)DateTime.Now.Minute / 2;
			
			// Subtracting 90 moves these 12-o'clock-based values to this control's 3 o'clock zero:
			// 105 becomes 15.
			needleValue_Second -= 90;
			needleValue_Minute -= 90;
			needleValue_Hour -= 90;

			// Negative results get one 360 added, which can still leave the hour negative: 00:00
			// gives -360 - 90 + 360 = -90, which cos and sin still place at 12 o'clock.
			if (needleValue_Second < 0) {needleValue_Second = 360 + needleValue_Second;}
			if (needleValue_Minute < 0) {needleValue_Minute = 360 + needleValue_Minute;}
			if (needleValue_Hour < 0) {needleValue_Hour = 360 + needleValue_Hour;}
			
			calculateNeedlePoints();
			this.Invalidate();
			
		}
		
	}
}
