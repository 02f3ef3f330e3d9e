// The base of the suite's app hosts (the context a window and its panels share).
public class AppContext2
{
}
