/*
 * Stacks the panel's CloudGroup children vertically in the order of groupBoxes, making each as
 * wide as the panel less a 5 px margin on each side. Outside design mode, CloudGroups that join
 * the panel are listed and restacked at once, and a 50 ms timer restacks once more and stops.
 * Removing a box takes it off the list and closes the gap. AddGroupBox builds a default box and
 * raises GroupAdded, and raising that event also refreshes the name list that GroupBoxName
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CloudToolkitN6
{
	[ToolboxBitmap(typeof(CloudToolkitN6.resfinder),"CloudToolkitN6.cloudgroupboxcontainer.png")]
	public class CloudGroupBoxContainer : Panel
	{
		private Timer timer1;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Counts up with each default box and never goes down, so the names groupToAdd0,
		/// groupToAdd1 and so on stay distinct within one container.
		/// </summary>
		private int uniqueIndex = 0;
		/// <summary>
		/// Top of the next box; SortItems sets it to just below the last box plus padding.
		/// </summary>
		private int nextLocation = 5;
		/// <summary>
		/// Left margin; box widths are the panel width less twice this, e.g. 239 - 10 = 229.
		/// </summary>
		private int locationX = 5;
		private int locationY = 5;
		private int groupBoxPadding = 5;
		private bool animationsEnabled = true;
		
		#region Events
		
		/// <summary>
		/// SortItems lays boxes out in this list's order.
		/// </summary>
		public  List<CloudGroup> groupBoxes;
		
		public event EventHandler GroupAdded;
		public CloudGroup groupToAdd;
		
		#endregion
		
		#region Construction and Destruction
		
		public CloudGroupBoxContainer():base()
		{
			InitializeComponent();	
			 
			// Enable double buffering
             this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); 
             this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true); 
			 this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			 this.BackColor = Color.Transparent;			 
			 groupBoxes= new List<CloudGroup>();
		}
		
		protected override void Dispose(bool disposing) 
		{
			
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		
		#region Functions
		
		public void AddGroupBox()
		{
									
			groupToAdd = new CloudGroup();
			
			/// a default setting
			groupToAdd.AnimationSpeed = 4;
			groupToAdd.BackColor = Color.Transparent;
			groupToAdd.BorderColor = Color.DarkGray;
			groupToAdd.BorderWidth = 1F;
			groupToAdd.FillColor1 = Color.FromArgb(246, 249, 253);
			groupToAdd.FillColor2 = Color.FromArgb(229, 239, 249);
			groupToAdd.HeaderText = null;
			groupToAdd.IsOpen = true;
			// SortItems below overwrites this position.
			groupToAdd.Location = new Point(locationX, nextLocation);
			groupToAdd.MaximumHeight = 191;
			groupToAdd.Name = "groupToAdd" + uniqueIndex;
			groupToAdd.Size = new Size(this.Width - locationX*2, 150);
			groupToAdd.TabIndex = uniqueIndex;
			
			groupToAdd.HeaderText = groupToAdd.Name;
			
			uniqueIndex++;
			
			groupToAdd.Show();
			
			// Setting Parent adds the box to Controls and raises ControlAdded, which outside
			// design mode already lists it; the Contains check keeps it from being listed twice.
			groupToAdd.Parent = this;
			
			if (!groupBoxes.Contains(groupToAdd))
			{
				groupBoxes.Add(groupToAdd);
			}
			
			SortItems();
			OnGroupAdded(new EventArgs());
		}
		
		/// <summary>
		/// GroupBoxName is rebuilt only here, and only when GroupAdded has a subscriber. Otherwise
		/// it keeps its last value, which is null at first. It is rebuilt before the event is
		/// raised, so a handler sees the box just added.
		/// </summary>
		protected virtual void OnGroupAdded(EventArgs e)
		{
			if (GroupAdded != null)
			{
				 groupBoxNames = new string[groupBoxes.Count];
				 for (int i = 0; i < groupBoxNames.Length; i++)
				{
					groupBoxNames[i] = groupBoxes[i].Name;
				}
				GroupAdded(this, e);
			}
		}
		
		public void AddGroupBox(CloudGroup cloudGroupBoxToAdd)
		{
			
			// Any exception is swallowed, leaving the box in whatever state the failed step left
			// it.
			try
			{
				cloudGroupBoxToAdd.Parent = this;
				
				// The width is fitted to the panel, and the box keeps its own height.
				cloudGroupBoxToAdd.Size = new Size (this.Width - locationX*2, cloudGroupBoxToAdd.Height);
				this.Controls.Add(cloudGroupBoxToAdd);
				this.ResumeLayout(false);
				if (!groupBoxes.Contains(cloudGroupBoxToAdd))
				{
					groupBoxes.Add(cloudGroupBoxToAdd);
				}
				
				SortItems();
			}
			catch
			{				
			}			  
		}
		
		#endregion
		#region Design Functionality
		/// <summary>
		/// Stacks boxes top to bottom in list order, starting at locationY with groupBoxPadding
		/// between them. Two boxes 150 high land at y 5 and 160, leaving nextLocation at 315.
		/// Moving a box can call SortItems again from inside the loop, so the running y is local.
		/// </summary>
		public void SortItems()
		{
			int y = locationY;
			
			for (int i = 0; i < groupBoxes.Count; i++)
			{
				groupBoxes[i].Location = new Point(locationX,y);
				y += groupBoxes[i].Height + groupBoxPadding;
			}
			nextLocation = y;
		}
		private void CloudGroupBoxContainer_ControlAdded(object sender, ControlEventArgs e)
		{
			
			// In design mode added boxes are neither listed nor moved.
			if (!DesignMode)
			{
				// Only CloudGroups are stacked; any other control, a nested container among them,
				// keeps its own place.
				if (e.Control is CloudGroup)
				{
					e.Control.Parent = this;
					e.Control.Location = new Point(locationX,nextLocation);
					e.Control.Size = new Size (this.Width - locationX*2, e.Control.Height);
					
					// This adds without the Contains check that the AddGroupBox overloads use.
					groupBoxes.Add(e.Control as CloudGroup);
					SortItems();
					// The timer restacks once more after 50 ms and then stops itself.
					timer1.Start();
				}
			
			}
			
		}

		private void CloudGroupBoxContainer_ControlRemoved(object sender, ControlEventArgs e)
		{
			// Removal is tracked in design mode too, unlike addition.
			if (e.Control is CloudGroup)
			{
				groupBoxes.Remove(e.Control as CloudGroup);
				SortItems();
			}
		}
		#endregion
		
		
		
		#region Properties
		
		public bool AnimationEnabled {
			get{
				return animationsEnabled;
			}
			set {
				// Only boxes already in the list get the value; boxes added later keep their own
				// setting.
				animationsEnabled = value;
				changeAnimationProperties();
			}
		}
		
		
		private string[] groupBoxNames;
		public string[] GroupBoxName
		{
			get
			{
				try
				{
				return groupBoxNames;
				}
				catch
				{
					return null;	
				}
			}
			
		}

		#endregion
		
		#region internal workings
		
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Interval = 50;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
		    this.Size = new Size(239,309);
		    this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.CloudGroupBoxContainer_ControlRemoved);
			this.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.CloudGroupBoxContainer_ControlAdded);
			this.ResumeLayout(false);
		   
		}
		private void changeAnimationProperties()
		{
			for (int i = 0; i < groupBoxes.Count; i++)
			{
				groupBoxes[i].AnimationEnabled = animationsEnabled;
			}
		}
		private void timer1_Tick(object sender, EventArgs e)
		{
			SortItems();
			timer1.Stop();
		}
		
		#endregion
		
	}
}
