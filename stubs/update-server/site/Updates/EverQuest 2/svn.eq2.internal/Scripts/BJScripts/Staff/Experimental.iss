; Sample script for the stand-in update site (internal build).
function main()
{
    echo "Experimental 0.1 started"
}
