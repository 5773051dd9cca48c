/*
 * Shows a text box that sizes itself to its text on every paint, keeps itself on screen relative
 * to an anchor point, and draws a black border around a light-yellow fill. SetText and MoveTo2 may
 * be called from any thread and are marshalled to the UI thread. MoveTo only stores the anchor
 * used by the next paint.
 */
using System;
using System.Windows.Forms ;
using System.Drawing ;


public class Tooltip : OverlayForm
{
	private Point basePoint ;
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components ;
	private float edgeMargin = 50f ;

	public Tooltip()
	{
		InitializeComponent();

		this.Font = new Font (StringDecoder.Decode("ᒽᓊᓑᓘᓖᓊ"), 8f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(136)));
		this.Paint += new PaintEventHandler( Draw ) ;
	}
	
	// ==========================================
	// Draw events
	// ==========================================
	private void Draw( object sender, PaintEventArgs e ){
		Graphics g = e.Graphics;
		DrawBubble( this.Text, this.Font, g ) ;		
	}

	public void SetText( string str )
	{
		// Invoke blocks the caller until the UI thread has run this same method, which then sets
		// Text.
		if( this.InvokeRequired )	{ this.Invoke( new SetTextDelegate ( SetText ), new object[]{str} ) ; return ; }
		this.Text = str ;
	}
		
	// Adds a drop shadow to the window
	protected override CreateParams CreateParams{
		get {
			CreateParams cp = base.CreateParams;
			cp.ClassStyle |= 0x20000;
			return cp;
		}
	}
	
	// =========================================================
	// Size, Location and Drawing
	// =========================================================
	protected void DrawBubble( string text, Font font, Graphics g ){
		SizeF size = g.MeasureString( text, font );
		// The form is the measured text size plus 4 pixels, leaving room for the 1-pixel border
		// and the text drawn at (2,2).
		this.Size = new Size( (int)size.Width + 4, (int) size.Height + 4  ) ;
		Size mySize = this.Size ;
		// Location have to be modified before the drawing
		// or it may flickers
		this.PositionWithinScreen( mySize ) ;
		// Width and height are reduced by 1 because DrawRectangle covers one pixel more than the
		// given size on the right and bottom.
		Rectangle rect = new Rectangle( 0,0 , mySize.Width - 1, mySize.Height - 1 ) ;
				
		SolidBrush blackTextBrush = new SolidBrush ( Color.Black ) ;
		Pen borderPen = new Pen ( Color.Black ) ;
		g.DrawRectangle( borderPen, rect ) ;
	
		// Draw client rect
		SolidBrush yellowClientBrush = new SolidBrush( Color.LightYellow ) ;
		// The fill starts at (1,1) and is 2 pixels smaller, so it stays inside the border line.
		g.FillRectangle( yellowClientBrush, new Rectangle( 1,1, mySize.Width - 2, mySize.Height - 2  ) ) ;
		yellowClientBrush.Dispose();

		g.DrawString( text, font, blackTextBrush , new Point ( 2, 2 ) ) ;

		blackTextBrush.Dispose();	
		borderPen.Dispose();
	}

	public void SetEdgeMargin( long s ){
		edgeMargin = s ;
	}
	
	public new void MoveTo( int x, int y )
	{
		basePoint = new Point( x,y);
	}
	
	/// <summary>
	/// Moves the form at once and invalidates. The paint then calls PositionWithinScreen, which
	/// sets Location from basePoint again.
	/// </summary>
	public void MoveTo2( int x, int y ){
		if( this.InvokeRequired ){ this.Invoke( new SetLocationDelegate (this.MoveTo2 ), new object[]{x,y} ) ; }
		else{
			this.Location = new Point( x,y );
			this.Invalidate ();
		}
	}
	
	// adjust the window so it won't go out of the screen
	protected void PositionWithinScreen( Size desiredSize ){
		try{			
			Screen currentScreen ;
			// only 1 screen
			if ( System.Windows.Forms.Screen.AllScreens.Length == 1 ) currentScreen = Screen.PrimaryScreen;
			// more than 1 ( have to adjust window location )
			else currentScreen = System.Windows.Forms.Screen.FromPoint ( basePoint );
			
			Rectangle r = new Rectangle( basePoint, desiredSize ) ;
			if( r.Top < 0 ) r.Y = (int) edgeMargin ;
			if( r.Bottom > currentScreen.WorkingArea.Bottom ){
				// A window that would pass the working-area bottom goes above the anchor by its
				// height plus margin plus 10, and is pinned margin+5 above the bottom if it is
				// still too low.
				r.Y = r.Top - r.Height - (int) edgeMargin - 10 ;
				if( r.Bottom > currentScreen.WorkingArea.Bottom ) r.Y = currentScreen.WorkingArea.Bottom - r.Height - (int) edgeMargin - 5 ;
			}
			if( r.Right > currentScreen.WorkingArea.Right ){
				r.X = currentScreen.WorkingArea.Right - r.Width ;
			} 
		
		
			this.Size = r.Size ;
			this.Location = r.Location ;
		} catch (Exception ) {}	
	}

	// ==========================================
	// Delegates
	// ==========================================
	private delegate void SetTextDelegate( string newText ) ;
	private delegate void SetLocationDelegate( int x, int y ) ;
		
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}


	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	}
	#endregion
}
