namespace WinformsVS
{
}
