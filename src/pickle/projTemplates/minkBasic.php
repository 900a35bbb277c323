<?php

use Behat\MinkExtension\Context\MinkContext;

/**
 * The Mink steps (I am on, I should see, I press ...) come from MinkContext; add the project's own steps here.
 */
class FeatureContext extends MinkContext
{
}
