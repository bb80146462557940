/*
 * A small form shows class inheritance at work. Three buttons each build a fixed shape from the
 * nested Circular hierarchy, where Centre, Round and Column each derive from the one before, and
 * put the shape's Print text in the multiline result box. The fourth button empties that box.
 * Print, Area, Perimeter and Volume are virtual, so each class either reuses or replaces its
 * parent's calculations.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace cylArea2
{
	public class frmInherit : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCentre;
		private System.Windows.Forms.Button btnRound;
		private System.Windows.Forms.Button btnColumn;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.TextBox txtResult;

		/// <summary>
		/// 必须的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmInherit()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		
		private void btnCentre_Click(object sender, System.EventArgs e)
		{
			Centre c1=new Centre(6,10);
			string myString=c1.Print();
			txtResult.Text= myString;
		}

		private void btnRound_Click(object sender, System.EventArgs e)
		{
			Round r1=new Round(5,5,10);
			string myString=r1.Print();
			txtResult.Text=myString;
		}

		private void btnColumn_Click(object sender, System.EventArgs e)
		{
			// Radius 10 and height 20 give a surface area of 2·100π + 20π·20 = 600π ≈ 1884.96 and
			// a volume of 100π·20 = 2000π ≈ 6283.19.
			Column col1=new Column(2,3,10,20);
			string myString=col1.Print();
			txtResult.Text=myString;
		}

		private void btnClear_Click(object sender, System.EventArgs e)
		{
			txtResult.Text="";
		}
		

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The child components are disposed only when disposing is true, as happens in an
			// explicit Dispose call.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCentre = new System.Windows.Forms.Button();
			this.btnRound = new System.Windows.Forms.Button();
			this.btnColumn = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.txtResult = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// btnCentre
			// 
			this.btnCentre.Location = new System.Drawing.Point(43, 179);
			this.btnCentre.Name = "btnCentre";
			this.btnCentre.Size = new System.Drawing.Size(75, 23);
			this.btnCentre.TabIndex = 0;
			this.btnCentre.Text = "圆心";
			this.btnCentre.UseVisualStyleBackColor = true;
			this.btnCentre.Click += new System.EventHandler(this.btnCentre_Click);
			// 
			// btnRound
			// 
			this.btnRound.Location = new System.Drawing.Point(138, 179);
			this.btnRound.Name = "btnRound";
			this.btnRound.Size = new System.Drawing.Size(75, 23);
			this.btnRound.TabIndex = 1;
			this.btnRound.Text = "圆";
			this.btnRound.UseVisualStyleBackColor = true;
			this.btnRound.Click += new System.EventHandler(this.btnRound_Click);
			// 
			// btnColumn
			// 
			this.btnColumn.Location = new System.Drawing.Point(43, 223);
			this.btnColumn.Name = "btnColumn";
			this.btnColumn.Size = new System.Drawing.Size(75, 23);
			this.btnColumn.TabIndex = 2;
			this.btnColumn.Text = "圆柱";
			this.btnColumn.UseVisualStyleBackColor = true;
			this.btnColumn.Click += new System.EventHandler(this.btnColumn_Click);
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(138, 223);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(75, 23);
			this.btnClear.TabIndex = 3;
			this.btnClear.Text = "清除";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// txtResult
			// 
			this.txtResult.Location = new System.Drawing.Point(41, 43);
			this.txtResult.Multiline = true;
			this.txtResult.Name = "txtResult";
			this.txtResult.Size = new System.Drawing.Size(152, 88);
			this.txtResult.TabIndex = 4;
			// 
			// frmInherit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(249, 261);
			this.Controls.Add(this.txtResult);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.btnColumn);
			this.Controls.Add(this.btnRound);
			this.Controls.Add(this.btnCentre);
			this.Name = "frmInherit";
			this.Text = "类继承";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region 定义抽象类Circular及其派生类
		/// <summary>
		/// Holds the centre coordinates that every shape shares; Perimeter and Volume return 0 by
		/// default, so shapes without them need not override them.
		/// </summary>
		public abstract class Circular
		{
			private int x;
			private int y;
			public abstract string Print();
			public abstract double Area();
			public Circular(){}
			public Circular(int myx,int myy)
			{
				x=myx; y=myy;
			}
			public int X
			{
				get{
				   return x;
				}
				set{
				   x=value;
				}
			}

			public int Y
			{
				get{
					return y;
				}
				set{
					y=value;
				}
			}

			public virtual double Perimeter()
			{
				return 0;
			}

			public virtual double Volume()
			{
				return 0;
			}
		}

		public class Centre:Circular
		{
			public Centre(){}
			public Centre(int myx,int myy):base(myx,myy){}
			
			//重写父类的方法
			public override string Print()
			{
				string myString;
				myString="圆心坐标："+"("+X+","+Y+")";
				return myString;
			}
			
			public override double Area()
			{
				return 0;
			}
		}

		public class Round:Centre
		{
			private int r;     //定义半径
			public Round(){}
			public Round(int myx,int myy,int myr):base(myx,myy)
			{
				r=myr;
			}
			
			public int R
			{
				get{
				   return r;
				}
				set{
				   r=value;
				}
			}
			
			//重写面积计算
			public override double Area()
			{
				// R*R is multiplied as an int before it is converted to double; a radius of 5
				// gives 25π ≈ 78.54.
				double myArea=R*R*Math.PI;
				return myArea;
			}
			public override double Perimeter()
			{
				double myPe=2*R*Math.PI;
				return myPe;
			}
			
			//重写父类的Print
			public override string Print()
			{
				string myString;
				// Area and Perimeter are virtual calls, so a subclass that overrides them but not
				// Print would show its own values here.
				myString=base.Print()+"\r\n圆的面积："+Area()
					                   +"\r\n圆的周长："+Perimeter();
				return myString;
			}
		}

		public class Column:Round
		{
			private int height;
			public Column(){}
			public Column(int myx,int myy,int myr,int myheight):base(myx,myy,myr)
			{
				height=myheight;
			}
			
			public int Height
			{
				get{
					return height;
				}
				set{
					height=value;
				}
			}
			
			//重写面积和体积计算
			public override double Area()    
			{
				// The base calls bind to Round's circle formulas, and calling Area() here would
				// recurse into this override.
				double myArea=2*base.Area()+base.Perimeter()*height;
				return myArea;
			}
			public override double Volume()
			{
				double myVolume=base.Area()*Height;
				return myVolume;
			}
			
			//重写Print
			public override string  Print()    
			{
				// This does not call base.Print, so the centre coordinates and the circle's area
				// and circumference lines are left out.
				string myString="圆柱体表面积："+Area()+"\r\n圆柱体体积："+Volume();
				return myString;
			}
		}

		#endregion
	}
}
