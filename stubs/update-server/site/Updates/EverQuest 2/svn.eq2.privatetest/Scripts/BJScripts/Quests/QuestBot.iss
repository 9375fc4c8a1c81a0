; Sample script for the stand-in update site.
function main()
{
    echo "QuestBot 3.0 started"
}
