/*
 * Stand-in for Windows' user32.dll, built as libuser32.so: SendMessage only.
 * It hands the message at once to the handler that the forms library stand-in registers
 * (SetSendMessageHandler), which runs the WndProc of this process's window with that handle.
 */
typedef void (*message_handler)(int hWnd, int msg, int wParam, int lParam);

static message_handler handler;

void SetSendMessageHandler(message_handler h)
{
	handler = h;
}

long SendMessage(int hWnd, int msg, int wParam, int lParam)
{
	if (handler)
		handler(hWnd, msg, wParam, lParam);
	return 0;
}
