; Sample script for the stand-in update site.
function main()
{
    echo "Movement 2.1 started"
}
