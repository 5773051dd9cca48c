/*
 * Draws a paged list of candidate strings with key labels on an overlay form, and turns mouse
 * clicks into page changes or label characters sent to InputBridge.Instance. Callers push state
 * through the setters (items, labels, title, page info, highlight) and give an anchor point
 * through MoveTo. Nothing is laid out until a paint. Each OnPaint first measures row height and
 * width in MeasureLayout, then moves and resizes the form in PositionWithinScreen, then draws.
 * ShowOverlay rereads the colour and stripe settings from the bridge's loader config, so config
 * changes take effect on the next show.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

public class PopupMenu : OverlayForm
{
	/// <summary>
	/// Starts empty so the Length checks in OnPaint and MouseClicked work before SetItems is ever
	/// called.
	/// </summary>
	private string[] candidates = new string[]{} ;
	/// <summary>
	/// Ten default key labels, one per row. SetLabels restores this same list when given an empty
	/// array, and MouseClicked sends the first character of the label at the clicked row.
	/// </summary>
	private string[] keys = new string[]{StringDecoder.Decode("ᒚ"), StringDecoder.Decode("ᒛ"), StringDecoder.Decode("ᒜ"), StringDecoder.Decode("ᒝ"), StringDecoder.Decode("ᒞ"), StringDecoder.Decode("ᒟ"), StringDecoder.Decode("ᒠ"), StringDecoder.Decode("ᒡ"), StringDecoder.Decode("ᒢ") , StringDecoder.Decode("ᒙ") } ;
	private string header = "";
	
	// should show corresponding hints?
	private bool showHints = true ;
	// stripe the window background
	private bool stripedBackground ;
	
	/// <summary>
	/// Stays zero until MeasureLayout measures the first candidate. Both mouse handlers return
	/// early while it is zero or less, which also keeps MouseClicked from dividing by zero.
	/// </summary>
	private int itemHeight = 0 ;
	private float fontSize = 12 ;
	
	/// <summary>
	/// Only grows inside MeasureLayout; SetItems resets it to 50 so that a shorter list can produce
	/// a narrower window.
	/// </summary>
	private int windowWidth=50 ;
	/// <summary>
	/// Inset that shrinks the border rectangle and the highlight bar so they sit inside the form
	/// edges.
	/// </summary>
	private int windowOffsetX=2 ;
	
	// Highlighted Item
	private int highlighted = -1 ;
	
	// These will be set by SetPageInfo
	private int currentPage = 0 ;
	private int pageCount=0 ;

	/// <summary>
	/// Number of rows the window height reserves, whatever the number of candidates; the row after
	/// them holds the page number and the next-page arrow.
	/// </summary>
	private int visibleCount = 10 ;

	/// <summary>
	/// Defaults are set in the constructor; ShowOverlay may replace the background, text and
	/// selection colours from config.
	/// </summary>
	private Color windowBorderColor ;
	private Color windowBgColor ;
	private Color windowGradientColor ;
	private Color candidateTextColor ;
	private Color candidateBgColor ;
	private Color candidateBgGradientColor ;
	private Color candidateHlColor ;
	private Color hintTextColor ;
	private Color indexHlColor ;
	private Color indexColor ;
	private Color indexHlBgColor ;

	private Font hintFont ;
	private Font headerFont ;
	private Font keyFont ;

	private System.ComponentModel.IContainer components ;
	
	// ==============================
	// Constructor
	// ==============================

	public PopupMenu(){
		
		// This is a static switch on Control, so it turns off cross-thread checks for every
		// control in the process, not only for this menu.
		PopupMenu.CheckForIllegalCrossThreadCalls = false ;
		
		InitializeComponent();


		FontFamily myCandidateFontFamily = FontLocator.ResolveFont (  ) ;
		// Bold is used when the resolved family name is empty or matches one specific name; any
		// other family is drawn regular.
		if ( (myCandidateFontFamily.Name.Equals( "" ) || myCandidateFontFamily.Name.Equals( StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒳᓑᓎᓗᓐᒱᓎᓒ") ))){
			this.Font = new System.Drawing.Font ( myCandidateFontFamily ,fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
		} else {
			this.Font = new System.Drawing.Font ( myCandidateFontFamily ,fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
		}
		myCandidateFontFamily.Dispose ();

		hintFont = new System.Drawing.Font (StringDecoder.Decode("ᒪᓛᓒᓊᓕ"), 7f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
		keyFont = new System.Drawing.Font (StringDecoder.Decode("ᒪᓛᓒᓊᓕ"), 8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
		headerFont = new System.Drawing.Font (StringDecoder.Decode("ᒪᓛᓒᓊᓕ"), 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));

		windowBorderColor = Color.FromArgb(149,149,149);
		windowBgColor = Color.Black;
		windowGradientColor = Color.FromArgb(32,32,32);
		candidateTextColor = Color.White;
		candidateBgColor = Color.FromArgb(140,91,156);
		candidateBgGradientColor = Color.FromArgb(140,91,156);
		candidateHlColor = Color.White;
		hintTextColor = Color.FromArgb(183,183,183);
		indexColor = Color.FromArgb(154,154,154);
		indexHlColor = Color.FromArgb(80,80,80);
		indexHlBgColor = Color.FromArgb(234,209,239);
	}


    // ==================================
    // Public Methods
    // ==================================
	public new void ShowOverlay()
	{
		// When called off the UI thread, this re-enters on the UI thread through Invoke and
		// returns, so the config reads and handle use below run only on the thread that owns the
		// form.
		if( this.InvokeRequired ){ this.Invoke( new RefreshDelegate( ShowOverlay ) );  return; } 
		
		InputBridge bridge = InputBridge.Instance ;
		if( bridge != null ){
			// Selection bar colour works like this: three named values pick a two-tone gradient,
			// and a value with the colour prefix is parsed as one ARGB integer used for both ends.
			// Anything else restores the purple default.
			if( bridge.hasLoaderConfigKey(StringDecoder.Decode("ᒱᓒᓐᓑᓕᓒᓐᓑᓝᒬᓘᓕᓘᓛ") ) ){
				string selkeyColorValue = bridge.stringValueForLoaderConfigKey(StringDecoder.Decode("ᒱᓒᓐᓑᓕᓒᓐᓑᓝᒬᓘᓕᓘᓛ"));
				if( selkeyColorValue.Equals(StringDecoder.Decode("ᒰᓛᓎᓎᓗ"))){
					candidateBgColor = Color.Green;
					candidateBgGradientColor = Color.DarkGreen;
				}
				else if(selkeyColorValue.Equals(StringDecoder.Decode("ᓂᓎᓕᓕᓘᓠ")) ){
					candidateBgColor = Color.Yellow;
					candidateBgGradientColor = Color.DarkOrange;
				}
				else if(selkeyColorValue.Equals(StringDecoder.Decode("ᒻᓎᓍ")) ){
					candidateBgColor = Color.Red;
					candidateBgGradientColor = Color.DarkRed;
				}
				else if(selkeyColorValue.StartsWith(StringDecoder.Decode("ᒬᓘᓕᓘᓛᒉ"))){
					// Drops the six prefix characters and parses the rest with int.Parse as a
					// signed 32-bit ARGB value, so a remainder of -65536 gives opaque red. A
					// non-numeric remainder makes int.Parse throw out of this method.
					string rgba = selkeyColorValue.Remove(0,6);
					Color candidateColor = Color.FromArgb( int.Parse(rgba) );
					candidateBgColor = candidateColor;
					candidateBgGradientColor = candidateColor;
				}
				else{
					candidateBgColor = Color.FromArgb(140,91,156);
					candidateBgGradientColor = Color.FromArgb(140,91,156);
				}
 			}
 			
 			// Window background works like this: one named value gives white over light grey, and
 			// a prefixed integer sets the base colour plus a darker gradient. Other values restore
 			// black.
 			if( bridge.hasLoaderConfigKey(StringDecoder.Decode("ᒫᓊᓌᓔᓐᓛᓘᓞᓗᓍᒬᓘᓕᓘᓛ") ) ){
 				string value = bridge.stringValueForLoaderConfigKey( StringDecoder.Decode("ᒫᓊᓌᓔᓐᓛᓘᓞᓗᓍᒬᓘᓕᓘᓛ") ) ;
 				if(value.Equals(StringDecoder.Decode("ᓀᓑᓒᓝᓎ"))){
 					windowBgColor = Color.White;
					windowGradientColor = Color.LightGray;
 				}
 				else if(value.StartsWith(StringDecoder.Decode("ᒬᓘᓕᓘᓛᒉ"))){
 					string rgb = value.Remove(0,6) ;
 					Color c = Color.FromArgb(int.Parse(rgb));
 					windowBgColor = c;
 					// deepen color
 					int myR = c.R - 32 , myG=c.G - 32, myB = c.B - 32;
 					if( myR < 0 ) myR = 0 ;
 					if( myG < 0 ) myG = 0;
 					if( myB < 0 ) myB = 0;
 					windowGradientColor = Color.FromArgb( myR, myG, myB ) ;
 				}
 				else{
 					windowBgColor = Color.Black;
					windowGradientColor = Color.FromArgb(32,32,32);
 				}
 			}
 			
			// Text colour: one named value gives black, a prefixed integer gives that colour, and
			// any other value gives white.
			if( bridge.hasLoaderConfigKey(StringDecoder.Decode("ᒽᓎᓡᓝᒬᓘᓕᓘᓛ") ) ){
				string value = bridge.stringValueForLoaderConfigKey( StringDecoder.Decode("ᒽᓎᓡᓝᒬᓘᓕᓘᓛ") ) ;
				if(value.Equals(StringDecoder.Decode("ᒫᓕᓊᓌᓔ"))){
					candidateTextColor = Color.Black ;
				}
				else if(value.StartsWith(StringDecoder.Decode("ᒬᓘᓕᓘᓛᒉ"))){
					string rgb = value.Remove(0,6) ;
					Color c = Color.FromArgb(int.Parse(rgb));
 					candidateTextColor = c;
				} else {
					candidateTextColor = Color.White;
				}
			}
						
			// Stripes are on only for one exact value; any other value or a missing key turns them
			// off. When the bridge is null, none of these settings are touched and the earlier
			// values remain.
			if( bridge.hasLoaderConfigKey(StringDecoder.Decode("ᒫᓊᓌᓔᓐᓛᓘᓞᓗᓍᒹᓊᓝᓝᓎᓛᓗ") ) ){
				string value = bridge.stringValueForLoaderConfigKey( StringDecoder.Decode("ᒫᓊᓌᓔᓐᓛᓘᓞᓗᓍᒹᓊᓝᓝᓎᓛᓗ") ) ;
				if( value.Equals(StringDecoder.Decode("ᓝᓛᓞᓎ")) ){
					stripedBackground = true ;
				}
				else {
					stripedBackground = false ;
				}
			} else {
				stripedBackground = false ;
			}
		}	
		// Reading Handle creates the window handle if it does not exist yet, so the detach always
		// has a handle to work on before the form is made visible.
		NativeMethods.DetachWindow( this.Handle ) ;
		this.Visible = true ;
	}
	
	/// <summary>
	/// Stored as a float; PositionWithinScreen casts it back to int and uses it as the gap from the
	/// anchor and from the screen edges.
	/// </summary>
	public void SetEdgeMargin( long s ){
		edgeMargin = s ;
	}

	/// <summary>
	/// Only records the anchor. The form moves on the next paint, when PositionWithinScreen fits it
	/// to the screen.
	/// </summary>
	public new void MoveTo( int x, int y )
	{
		basePoint = new Point( x,y);
	}
	
	/// <summary>
	/// Sets Location directly, marshalling to the UI thread when needed, then invalidates. The
	/// paint this triggers calls PositionWithinScreen, which places the form from basePoint again.
	/// </summary>
	public void MoveTo3( int x, int y )
	{
		if( this.InvokeRequired ){ this.Invoke( new MoveDelegate (this.MoveTo3 ), new object[]{x,y} ) ; }
		else{
			this.Location = new Point( x,y );
			this.Invalidate ();
		}
	}
	
	public int CurrentPage { get { return currentPage ; } set{ currentPage = value ; } }
	public int PageCount { get{ return pageCount ; } set{ pageCount = value ; } }

	/// <summary>
	/// Only stores the numbers. On the next paint they appear in the page label, and a count above
	/// 1 turns on the page arrows.
	/// </summary>
	public void SetPageInfo( int current, int count ){
		currentPage = current ;
		pageCount = count ;
	}

	public string Title { get{ return header ; } set{ SetTitle( value ) ; } }
	public void SetTitle( string title ){ header = title ; }

	/// <summary>
	/// Hides the base Enabled. It switches the hints, the highlight bar, the arrows and mouse
	/// handling, not whether the form accepts input.
	/// </summary>
	public new bool Enabled { get{ return showHints ; } set{ SetEnabled( value ) ; } }
	public void SetEnabled( bool enabled ){ showHints = enabled ; }
	
	public string[] Items { 
		get{ return candidates ; }
		set{ SetItems( value ) ; }
	}
	/// <summary>
	/// The array is kept by reference, not copied, and an empty array hides the overlay at once.
	/// </summary>
	public void SetItems( string[] array){
		candidates = array ;
		windowWidth = 50 ;
		if( candidates.Length < 1 ) base.HideOverlay() ;
	}

	public string[] Labels { get{ return keys ; } set{ SetLabels( value ) ; } }
	public void SetLabels( string[] newKeys ){ 
		// Equals on arrays compares references, so passing the same array instance returns early,
		// while an equal but separate array is still assigned.
		if( keys.Equals( newKeys ) ) return ;
		keys = newKeys ;
		// assign new keys
		if( keys.Length == 0 ) keys = new string[]{StringDecoder.Decode("ᒚ"), StringDecoder.Decode("ᒛ"), StringDecoder.Decode("ᒜ"), StringDecoder.Decode("ᒝ"), StringDecoder.Decode("ᒞ"), StringDecoder.Decode("ᒟ"), StringDecoder.Decode("ᒠ"), StringDecoder.Decode("ᒡ"), StringDecoder.Decode("ᒢ") , StringDecoder.Decode("ᒙ") };
	}

	public int VisibleCount { get { return visibleCount ; } set { SetVisibleCount( value ); } }
	/// <summary>
	/// Zero is treated as unset and becomes 10; negative values are stored as they are.
	/// </summary>
	public void SetVisibleCount(int v){
		visibleCount = v ;
		if( visibleCount == 0 ) visibleCount = 10 ;
	}
	
	/// <summary>
	///  Highlighted index
	/// </summary>
	public int SelectedIndex { get{ return highlighted ; } set{ SetSelectedIndex( value ) ; } }
	/// <summary>
	/// A value of -1 means nothing is highlighted. OnPaint draws the bar only for values above -1,
	/// and MouseClicked sets this on a valid click.
	/// </summary>
	public void SetSelectedIndex ( int h ) { highlighted = h ;}
	
	// ==============================
	// Private methods
	// ==============================
	// Mouse hovering events
	private void mouseIsMoving(object sender, MouseEventArgs e){
		if( itemHeight <= 0 ) return ;
		if( !showHints ) this.Cursor = Cursors.Default ;
		else{
			// The hand cursor covers the band from y 20 down to the end of the last candidate row;
			// for example, 5 items of height 20 give 20 < y < 120.
			if( e.Y > 20 && e.Y < itemHeight * this.Items.Length + 20 ) this.Cursor=Cursors.Hand ;
			else this.Cursor = System.Windows.Forms.Cursors.Default ;
		}
	}

	/// <summary>
	/// Page changes go through the bridge; if InputBridge.Instance is null, the click does nothing.
	/// </summary>
	private void gotoPrevPage(){
		InputBridge bridge = InputBridge.Instance ;
		if( bridge != null ) bridge.gotoPrevPage() ;
	}

	private void gotoNextPage(){
		InputBridge bridge = InputBridge.Instance ;
		if( bridge != null ) bridge.gotoNextPage() ;
	}

	private void sendChar( char c ){
		InputBridge bridge = InputBridge.Instance ;
		if( bridge != null ) bridge.sendChar( c ) ;
	}

	private void MouseClicked(object sender, MouseEventArgs e){
		if( itemHeight <= 0 ) return ;
		if( !showHints ) return ;
		// Row index below the 20-pixel header: with itemHeight 20, a click at y 65 gives
		// (65-20)/20 = 2, the third candidate. Integer division truncates toward zero, so y 1 to
		// 19 also give 0, which is why the e.Y < 20 test runs before the index is used.
		int selected = ( e.Y - 20 ) / itemHeight;
		
		if( selected > candidates.Length ) return ;
		if( e.Button.Equals(MouseButtons.Left) ) 
		{ 
			// mouse left click
			if( e.Y < 20 ){
				// click the prev page
				gotoPrevPage () ;
				return ;
			} else if( selected == this.Items.Length ){
				gotoNextPage () ;
				return ;
			}

			// Both arrays are checked because there can be fewer labels than candidates.
			if( selected >= candidates.Length || selected >= keys.Length ) return ;
			highlighted = selected ;
			String k = keys[selected] ;
			
			// Only the first character of the label is sent, and an empty label sends nothing.
			if( !string.IsNullOrEmpty( k ) ){
				char c = k[0] ;
				sendChar (c) ;
			}	

		}
	}
		
	// Force change
	public void Redraw( ){
		// Repaints through the base overlay, then invalidates so OnPaint runs and lays the window
		// out again.
		base.RepaintOverlay() ;
		this.Invalidate();
	}
	
	
	/// <summary>
	/// Shared with PositionWithinScreen: basePoint comes from MoveTo and drawSize from
	/// MeasureLayout.
	/// </summary>
	private float edgeMargin = 50f ;
	private Point basePoint ;	
	private Size drawSize = new Size(0,0);

	/// <summary>
	/// Row height comes from the first candidate only. The width is the largest of the header width
	/// plus 30, each candidate width plus 50, and the current windowWidth, so it never shrinks
	/// here. With itemHeight 20 and visibleCount 10, the height is 20*11+20 = 240.
	/// </summary>
	protected void MeasureLayout( Graphics g ){
		try{
			itemHeight = (int) g.MeasureString(candidates[0] , this.Font).Height;

			if ( header.Length > 0 ){
				windowWidth = (int) g.MeasureString( header, headerFont ).Width + 30 ;
			} 
			 
			foreach ( string s in candidates ){
				int width = (int) g.MeasureString( s, this.Font ).Width + 50 ;
				if ( width >= windowWidth ) windowWidth = width;
			}
			
			int rowCount = visibleCount + 1 ;
			int windowHeight = itemHeight * rowCount + 20 ;
			drawSize = new Size( windowWidth, windowHeight ) ;
		} catch (Exception ){
			return ;
		}
	}

	/// <summary>
	/// Uses the primary screen when there is only one screen, otherwise the screen containing
	/// basePoint.
	/// </summary>
	protected void PositionWithinScreen(){
		try{
			Screen currentScreen ;
			// only 1 screen
			if ( System.Windows.Forms.Screen.AllScreens.Length == 1 ) currentScreen = Screen.PrimaryScreen;
			// more than 1 ( have to adjust window location )
			else currentScreen = System.Windows.Forms.Screen.FromPoint ( basePoint );
			
			Rectangle r = new Rectangle( basePoint, drawSize ) ;
			if( r.Top < 0 ) r.Y = (int) edgeMargin ;
			// A window that would pass the working-area bottom is flipped above the anchor. For
			// example, with bottom 1040, anchor y 900, height 240 and margin 50, the bottom would
			// be 1140, so y becomes 900-240-50-10 = 600. If it is still too low, it is pinned
			// margin+5 above the bottom.
			if( r.Bottom > currentScreen.WorkingArea.Bottom ){
				r.Y = r.Top - r.Height - (int) edgeMargin - 10 ;
				if( r.Bottom > currentScreen.WorkingArea.Bottom ) r.Y = currentScreen.WorkingArea.Bottom - r.Height - (int) edgeMargin - 5 ;
			}
			// Only the right edge is corrected horizontally, by shifting the form left so it ends
			// at the working-area right edge.
			if( r.Right > currentScreen.WorkingArea.Right ){
				r.X = currentScreen.WorkingArea.Right - r.Width ;
			} 
		
		
			this.Size = r.Size ;
			this.Location = r.Location ;
		} catch (Exception ) {}	
	}
	
	

	// overriden drawing method
	protected override void OnPaint(PaintEventArgs e) {
		if( !this.Visible ){ base.OnPaint( e ) ; return ; }
        
		// An empty candidate or label list hides the overlay instead of drawing.
		if( candidates.Length < 1 || keys.Length < 1 ){ base.HideOverlay() ; base.OnPaint( e ) ; return ; }
		
		Graphics g = e.Graphics;


		try{
		
		// ############## SIZE AND LOCATION
		// Get best size for this window
		MeasureLayout( g );
		// Layout runs on every paint, so size and position always follow the current items and
		// basePoint.
		PositionWithinScreen();

		// Recalculate it
		Rectangle bounds = new Rectangle(0,0,this.Width, this.Height ) ;
		Rectangle actualBounds = new Rectangle( 0,0,this.Width - windowOffsetX, this.Height - windowOffsetX ) ;

		// ############## DRAW IT ?
		// Outside Window Background
		SolidBrush backgroundBrush = new SolidBrush( windowBgColor ) ;
		g.FillRectangle(backgroundBrush, bounds );
		backgroundBrush.Dispose();
			
		// The hatch draws lines in the gradient colour over the background colour.
		if(stripedBackground){
			HatchBrush hb = new HatchBrush(HatchStyle.NarrowHorizontal , windowGradientColor , windowBgColor) ;
			g.FillRectangle( hb , bounds ) ;
			hb.Dispose();
		}

		// Selected Item
		if ( highlighted > -1 && showHints ){
			// The bar's top, highlighted*itemHeight+20, matches the y where that candidate's text
			// is drawn.
			Rectangle itemRect = new Rectangle( windowOffsetX+3, ( highlighted * itemHeight ) + 20 , this.Width - windowOffsetX*2 - 10 , itemHeight ) ;
			LinearGradientBrush itemRectBrush = new LinearGradientBrush(
				new Point( 0, itemRect.Top ),
				new Point( 0, itemRect.Bottom ),
				candidateBgColor,
				candidateBgGradientColor
			);
			g.FillRectangle( itemRectBrush, itemRect ) ;
			itemRectBrush.Dispose();
		}

		SolidBrush frameColorBrush = new SolidBrush( windowBorderColor ) ;
		Pen borderPen = new Pen(frameColorBrush) ;
		g.DrawRectangle(borderPen, actualBounds);
		borderPen.Dispose ();
		frameColorBrush.Dispose();

		// The region is replaced only when it is missing or its bounds differ from the client
		// rectangle. The using block disposes the temporary region, and the form keeps the clone.
		if( this.Region == null || this.Region.GetBounds( g ) != bounds ){
			using (Region r = new Region (bounds)) {
				this.Region = r.Clone () ;
			}
		}
		
		// Header
		if ( header.Length > 0 ){
			int headeroffset = 0 ;
			if ( showHints ){
				// With hints on, the header is centred in the width minus 20 and shifted 18 pixels
				// right; without hints, it is centred in the full width.
				headeroffset = 18 + (int)( ( this.Width - 20 ) -  g.MeasureString(header, headerFont ).Width )/2;
			} else {
				headeroffset = (int)(  ( ( this.Width ) -  g.MeasureString(header, headerFont ).Width )/2  );
			}
			SolidBrush b = new SolidBrush(hintTextColor) ;
			g.DrawString( header, hintFont , b , headeroffset , 6 );
			
			b.Dispose();
		}
		
		for( int i=0; i<candidates.Length; i++){
			string key = StringDecoder.Decode("");
			// Rows beyond the label list, or with an empty label, draw the default empty key
			// string.
			if( i < keys.Length && keys[i].Length > 0 ) key = keys[i] ;

			// A 12 by 12 badge at x 10, five pixels below the row top, sits behind the label text
			// drawn at (11, row top + 4).
			GraphicsPath keyLabelGP = ArrowPaths.CreateRoundedRectPath( 
				10f,
				i * itemHeight + 25,
				12f,
				12f,
				1
			); 	
			
			
			if( i == highlighted ){
				// if the highlighted index then draw it bright
				SolidBrush candTextColor = new SolidBrush( candidateHlColor ) ;
				SolidBrush indexBgColor = new SolidBrush( indexHlBgColor ) ; 
				
				g.DrawString( candidates[i], this.Font, candTextColor, 30 , i * itemHeight + 20  );
				g.FillPath( indexBgColor , keyLabelGP );
				candTextColor.Dispose ();
				indexBgColor.Dispose ();

			} else {
				// if not just draw normal
				SolidBrush candTextColor = new SolidBrush( candidateTextColor ) ;
				SolidBrush indexBgColor = new SolidBrush( indexColor ) ; 
				g.DrawString( candidates[i], this.Font, candTextColor, 30 , i * itemHeight + 20  );
				g.FillPath( indexBgColor , keyLabelGP ); 
				candTextColor.Dispose ();
				indexBgColor.Dispose ();

			}
			
			keyLabelGP.Dispose();
			
			
			
			SolidBrush indexHighlightHandle = new SolidBrush( indexHlColor ) ;
			
			g.DrawString( key, keyFont , indexHighlightHandle , 11 , i* itemHeight + 24 ) ;
			
			indexHighlightHandle.Dispose();
		}

		// The page label is built from the current and total page numbers, then right-aligned 5
		// pixels from the edge in the reserved row at visibleCount*itemHeight+20.
		string pagenumberString = StringDecoder.Decode("ᒑ") + currentPage + StringDecoder.Decode("ᒘ") + pageCount + StringDecoder.Decode("ᒒ");
		int pagenumberoffset = (int) ( this.Width - g.MeasureString(pagenumberString, hintFont).Width ) - 5 ;
		SolidBrush pagenumbercolor = new SolidBrush ( hintTextColor );
		g.DrawString(
			pagenumberString,
			hintFont,
			pagenumbercolor,
			pagenumberoffset,
			(visibleCount) * itemHeight + 20
		);
		pagenumbercolor.Dispose ();

		// The up arrow at the top and the down arrow in the reserved last row are drawn only when
		// there are several pages and hints are on.
		if( pageCount > 1 && showHints ){
			SolidBrush arrowBrush =  new SolidBrush ( hintTextColor ) ;
			GraphicsPath prevpage = ArrowPaths.CreateUpTrianglePath(12,6,8);
			g.FillPath( arrowBrush , prevpage ) ;
			prevpage.Dispose();

			// fill the next page
			GraphicsPath nextpage = ArrowPaths.CreateDownTrianglePath(12, (visibleCount) * itemHeight + 24, 8 ) ;
			g.FillPath( arrowBrush, nextpage ) ;
			nextpage.Dispose();

			arrowBrush.Dispose();
		}
		}catch (Exception ) {}
	
	}
	#region Dispose
	// Clean up any resources being used.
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
	#endregion
	

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.SuspendLayout();
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.BackColor = System.Drawing.Color.Gray;
		this.ClientSize = new System.Drawing.Size(0, 0);
		this.Name = StringDecoder.Decode("ᒫᒲᒬᓊᓗᓍᓒᓍᓊᓝᓎᒯᓘᓛᓖ");
		this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClicked);
		this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mouseIsMoving);
		this.ResumeLayout(false);

	}
	#endregion

	// ==========================================
	// Delegates
	// ==========================================
	private delegate void RefreshDelegate() ;
	private delegate void MoveDelegate( int x, int y ) ;
	
}
