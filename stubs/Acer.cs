// Stand-in for the host suite's forms library under its Acer.Empowering names: the same classes as Empowering.cs.
namespace Acer.Empowering
{
	public class WIN32 : Alririo.Empowering.WIN32
	{
	}
}

namespace Acer.Empowering.Windows.Forms
{
	public class BaseWidget : Alririo.Empowering.Windows.Forms.BaseWidget
	{
	}

	public class Dialog : Alririo.Empowering.Windows.Forms.Dialog
	{
	}

	public class ImageRadio : Alririo.Empowering.Windows.Forms.ImageRadio
	{
	}

	public class Label : Alririo.Empowering.Windows.Forms.Label
	{
	}

	public class PictureBox : Alririo.Empowering.Windows.Forms.PictureBox
	{
	}

	public class UserControl : Alririo.Empowering.Windows.Forms.UserControl
	{
	}
}
