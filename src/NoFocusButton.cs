using System;
using System.Windows.Forms;
using System.ComponentModel;


public class NoFocusButton: Button
{
	private System.ComponentModel.IContainer components;

	public NoFocusButton(): base(){
		InitializeComponent();
	}
	public NoFocusButton(IContainer container){
		///
		/// Required for Windows.Forms Class Composition Designer support
		///
		container.Add(this);
		InitializeComponent();
	}


	// Overriden from System.Windows.Forms.Control
	protected override CreateParams CreateParams{
		get {
			CreateParams cp = base.CreateParams;
            cp.ExStyle |= 0x08000000;  // Turn on WS_EX_NOACTIVATE
			cp.Parent = IntPtr.Zero;
			return cp;
		}
	}

	// should show the window 
	public void ShowWithoutActivation(){
		if ( this.Handle == IntPtr.Zero ) this.CreateControl () ;
		// show it!
		NativeMethods.SetParent( this.Handle, IntPtr.Zero ) ;
        NativeMethods.ShowWindow( this.Handle, 4 );
		this.Visible = true ;
	}

	
	
	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
	}
	#endregion

	protected override void Dispose( bool disposing ){
		if( disposing ) if (components != null) components.Dispose();
		base.Dispose( disposing );	
	}

}
