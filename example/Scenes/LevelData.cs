// The hidden objects of each level scene: the GameControllerLevelN case labels, in index order.
using System;

/// <summary>
/// Three arrays read side by side by level number. Each starts with null at index 0, so level N
/// sits at index N. LevelScene.Build(level) takes Controllers[level], Games[level] and Keys[level]
/// together, so one level's entries must share an index in all three. Only 1 to 10 name a level: 0
/// reaches the null entries, and 11 or more is past the end of every array and throws
/// IndexOutOfRangeException. A new level needs one entry in each array, at the same position, and a
/// matching LevelN scene name for the builder to be called with.
/// </summary>
public static class LevelData
{
    // Level N: its controller and game script, and the keys of hiddenObjectsInThisGame[0..].
    public static readonly Type[] Controllers = { null,
        typeof(GameControllerLevel1), typeof(GameControllerLevel2), typeof(GameControllerLevel3), typeof(GameControllerLevel4), typeof(GameControllerLevel5),
        typeof(GameControllerLevel6), typeof(GameControllerLevel7), typeof(GameControllerLevel8), typeof(GameControllerLevel9), typeof(GameControllerLevel10) };
    /// <summary>
    /// Build adds this type as a component to an object named "Level" + N + "GameX" under Game and
    /// casts it to LevelXGameXBaseClass. It casts the Controllers entry to GameControllerBaseClass
    /// in the same way. A type that does not derive from its base fails that cast when the scene is
    /// built, not when this array is initialised. After the menus exist, Build hands the controller
    /// and the finish screen's HighScoreMenu to this script.
    /// </summary>
    public static readonly Type[] Games = { null,
        typeof(Level1GameX), typeof(Level2GameX), typeof(Level3GameX), typeof(Level4GameX), typeof(Level5GameX),
        typeof(Level6GameX), typeof(Level7GameX), typeof(Level8GameX), typeof(Level9GameX), typeof(Level10GameX) };

    /// <summary>
    /// Each word becomes, in order, one hidden object's GameObject name and its
    /// HiddenObject.hiddenObjectName. The array of those objects becomes the controller's
    /// hiddenObjectsInThisGame, so word i here is element i there. Position also places the object
    /// on LevelScene.HiddenObjects' grid, at column i % 10 and row i / 10. Level 1's 42 words fill
    /// rows 0 to 3 and put "Watermelon" (i = 40) and "Hand Fan" (i = 41) on row 4, at y = -4. Words
    /// are used exactly as written, including the trailing space of "Skateboard ". The host's tap
    /// command still finds that object because it trims names before comparing.
    /// </summary>
    public static readonly string[][] Keys = { null,
        new[] { // Level 1
            "Locomotive", "Camel", "Lamp", "Buddha", "Gramophone", "Vanilla Flower", "Pitcher", "Angel", "Butterfly",
            "Ship", "Bucket", "Heart", "Apple", "Glove", "Sausage", "Fork", "Knife", "Pepper", "Cherries", "Grapes",
            "Bird House", "Star", "Telephone", "Raven", "Trophy", "Accordion", "Nest", "Truck", "Bananas", "Cash Register",
            "Mushroom", "Rabbit", "Croissant", "Scroll", "Peaches", "Wrench", "Pear", "Wine", "Ribbon", "Tulip",
            "Watermelon", "Hand Fan"
        },
        new[] { // Level 2
            "Lion", "Mask", "Sword", "Figurine", "Letter K", "Bell", "Book", "Santa Claus", "Clock", "Anchor", "Ribbon",
            "Umbrella", "Wooden Doll", "Hammer", "Roses", "Angels", "French Horn", "Coffee Cup", "Carnation", "Rope",
            "Firelock", "Blue Vase", "Buddha", "Maracas", "Tractor", "Billiard Ball", "Pinecone", "Backpack", "Wrench",
            "Butterfly", "Corn", "Lemon", "Playing Cards", "Snowman", "Nautilus", "Lobster", "Baseball Glove", "Cocktail",
            "Bread", "Wreath", "Hand Drill", "Champagne"
        },
        new[] { // Level 3
            "Easel", "Chair", "Gramophone", "Globe", "Vase", "Lamp", "Hand Fan", "Shoes", "Music Stand", "Cat", "Noose",
            "Ballet Shoes", "Carriage", "Mask", "Chandelier", "Ball", "Books", "Pruning Shears", "Binoculars", "Rake",
            "Suitcase", "Small Broom", "Coffee", "Chest Jewelry Box", "Apple", "Bow Tie", "Cake Knife", "Star", "Spyglass",
            "Knife", "Hat", "Bell", "Champagne", "Umbrella", "Wooden Doll", "Key", "Teddy Bears", "Twine", "Padlock",
            "Seashell", "Alarm Clock", "Fork"
        },
        new[] { // Level 4
            "Amphora", "Pineapple", "Nest", "Bird Cage", "Cat", "Flute", "Baby Stroller", "Radio", "Hair Brush",
            "Mushroom", "Wrench", "Leaves", "Hand Fan", "Gas Mask", "African Mask", "Tires", "Gramophone", "Boots",
            "French Fries", "Seashell", "Padlock", "Can", "Basket", "Horse", "Golden Frame", "Ashtray", "Clown", "Angel",
            "Hat", "Watering Can", "French Horn", "Bird", "Pipe", "Drill", "Bells", "Owl", "Clock", "Ship", "Fork",
            "Spider", "Faucet", "Matches"
        },
        new[] { // Level 5
            "Parrot", "Butterfly", "Mask", "Angel", "Raven", "Rolling Pin", "Spyglass", "Star", "Boot", "Red Tulips",
            "Fish", "Cheese", "Mushroom", "Shovel", "Backpack", "Clock", "Paper Bag", "Cabbage", "First Aid Kit",
            "Umbrella", "Dog", "Anvil", "Hand Lamp", "Spider", "Shoe", "Rose", "Bucket", "Bottle", "Revolver", "Hammer",
            "Hat", "Ice Cream", "Work Bag", "Chamomile", "Candle", "Doll", "Grapes", "Corn", "Bunny", "Axe", "Bullet",
            "Chess Piece"
        },
        new[] { // Level 6
            "Backpack", "Lion", "Shield", "Candle", "Dolphin", "Teddy Bear", "Wreath", "Bucket", "Roses", "Rat", "Pendant",
            "Ship", "Pliers", "School Bus", "Hammer", "Axe", "Wine Glass", "Mushroom", "Bottle of Milk", "Portrait",
            "Paintbrush", "Ice Cream", "Pen", "Clock", "Hamburger", "Camera", "Grapes", "Fork", "Beer", "Book", "Carrots",
            "Screw", "Tie", "Butterfly", "Small Broom", "Shoe", "Star", "Doll", "Cheese", "Lemons", "Pizza", "Raven"
        },
        new[] { // Level 7
            "Harp", "Vase", "Mushrooms", "Mannequin", "Lamp", "Suitcase", "Clown", "Iron", "Mask", "Chest Jewelry Box",
            "Books", "Knife", "Goblet", "Padlock", "Makeup Mirror", "Shoes", "Floor Brush", "Frog", "Bell", "Wino",
            "Measuring Weights", "Razor", "Necklace", "Package", "Pencils", "Firelock", "Ribbon", "Monkey", "Lollipops",
            "Seashell", "Olive Oil", "Rooster", "Key", "Globe", "Cat", "Guitar", "Pitcher", "Coffee", "Footprint", "Pipe",
            "Mortar and Pestle", "Sandwich", "Cupcake"
        },
        new[] { // Level 8
            "Dragon", "Trumpet", "Clock", "Hand Fan", "Gavel", "Fabergé Egg", "Hair Dryer", "Pot of Flowers",
            "Piece of Cake", "Bell", "Handprint", "Present", "Vase", "Ribbon", "Shaving Brush", "Footprint", "Mannequin",
            "Wreath", "Star", "Globe", "Trash Can", "Can", "Lipstick", "Frogs", "Doll", "Candle", "Ladle", "Juice",
            "Nautilus", "Swimming Goggles", "Mask", "Rolling Pin", "Plaster Trowel", "Watering Can", "Hamburger",
            "Toilet Paper", "Pearl", "Rose", "Skateboard ", "Pear", "Dartboard", "Pacifier", "Santa Claus"
        },
        new[] { // Level 9
            "Rake", "Nest", "Nurse's Cap", "Bird Cage", "Bell", "Reindeer", "Monkey", "Mask", "Easel", "Fan", "Turtle",
            "Doll", "Anatomy Mannequin", "Chandelier", "Teddy Bear", "Locomotive", "Harlequin", "Vases", "Trumpet",
            "Binoculars", "Jewelry Box", "Pacifier", "Radio", "Airplane", "Baseball", "Seashell", "Books", "Pumpkin",
            "Peacock", "Typewriter", "Figurine", "Horse", "Metronome", "Can", "Gas Mask", "Bunny", "Tricycle",
            "Candlestick", "Mushrooms", "Angel", "Faucet", "Roosters", "Dartboard", "Car"
        },
        new[] { // Level 10
            "Piano", "Knight Armor", "Wolf", "Truck", "Gramophone", "Cat", "Angel", "Flute", "Clock", "Mandolin", "Buddha",
            "Pumpkin", "Lobster", "Mushroom", "Lizard", "Golden Flower", "Ribbon", "Chameleon", "Mask", "Cocktail",
            "Trophy", "Teapot", "Lamp", "Ship", "Horse", "Rolling Pin", "Baseball", "Hot Dog", "Sewing Machine",
            "First aid Kit", "Grapes", "Pineapple", "Hammer", "Tea", "Apple", "Santa Claus", "Pot of Flowers",
            "Binoculars", "Pepper", "Chess Set", "Cheese", "Butterfly"
        }
    };
}
