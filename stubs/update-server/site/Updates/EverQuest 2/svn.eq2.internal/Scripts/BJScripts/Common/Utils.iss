; Sample script for the stand-in update site.
function Utils_Version()
{
    return "1.2"
}
