namespace Msg
{
}
