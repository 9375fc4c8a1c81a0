; Sample script for the stand-in update site (staff only).
function main()
{
    echo "DevTools 0.9 started"
}
