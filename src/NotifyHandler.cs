namespace GalacticThunder
{
    // Define a general notify action.
    delegate void NotifyHandler();
}
