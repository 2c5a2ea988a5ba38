// Stand-in for the CoreTweetSupplement library (not available here). TweeeetBot calls nothing in
// it; it only requires CoreTweetSupplement.dll and CoreTweetSupplement.xml beside the program.
